/*
 * Runs the game from typed commands. It registers the scene builders, asks for the Splash and runs
 * one frame so the Splash gets built, then reads lines until the input ends or a quit is
 * requested. Run turns each line into a key press, a click, a drag, a wait or a listing. Each of
 * these moves the game on through Frames, with Input set just before the frame that should see it.
 */
using System;
using System.Linq;
using UnityEngine;

// The host's part: starts with the splash, feeds typed input, runs the frames (0.02 s each) and shows the scene.
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("Splash");
        // LoadLevel only records the name; the Splash is built at the end of this frame.
        Frames(1);
        string line;
        while(!Application.quitRequested && (line = Console.ReadLine()) != null) {
            if(line.Trim() != "" && !Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries))) {
                Console.WriteLine("did not understand: " + line);
            }
        }
    }

    static bool Run(string[] words)
    {
        KeyCode key;
        // Enum.TryParse also accepts numbers, as in "key 2". None is refused because it means no
        // key.
        if(words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key) && key != KeyCode.None) {
            Key(key);
            return true;
        }
        // A word that is not a number, or the word NaN itself, becomes NaN and fails the line,
        // e.g. "click 10 x".
        float[] n = words.Skip(1).Select(w => float.TryParse(w, out float v) ? v : float.NaN).ToArray();
        if(n.Any(float.IsNaN)) {
            return false;
        }
        if(words[0] == "click" && n.Length == 2) {
            Click(n[0], n[1]);
        }
        else if(words[0] == "drag" && n.Length == 4) {
            Drag(n[0], n[1], n[2], n[3]);
        }
        else if(words[0] == "wait" && n.Length == 1) {
            // The count is truncated: "wait 2.9" runs 2 frames, and a negative count runs none.
            Frames((int)n[0]);
        }
        else if(words[0] == "show" && n.Length == 0) {
            Show();
        }
        else {
            return false;
        }
        return true;
    }

    public static void Frames(int count)
    {
        for(int i = 0; i < count && !Application.quitRequested; i++) {
            Engine.Frame();
        }
    }

    // Press at one screen pixel, release at another, over two frames
    public static void Drag(float x1, float y1, float x2, float y2)
    {
        Input.mousePosition = new Vector3(x1, y1, 0);
        Input.mouseButtonDown = true;
        Frames(1);
        // Input.Clear dropped the press after the first frame, so this frame sees only the
        // release. mousePosition is not cleared, so it must be set again here.
        Input.mousePosition = new Vector3(x2, y2, 0);
        Input.mouseButtonUp = true;
        Frames(1);
    }

    public static void Click(float x, float y)
    {
        Drag(x, y, x, y);
    }

    public static void Key(KeyCode key)
    {
        Input.keyUp = key;
        Frames(1);
    }

    static void Show()
    {
        foreach(GameObject g in Engine.scene.Where(g => g.activeSelf)) {
            Animation animation = g.GetComponent<Animation>();
            SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
            TextMesh text = g.GetComponent<TextMesh>();
            Console.WriteLine(g.name + " [" + g.tag + "] at " + g.transform.position + " scale " + g.transform.localScale
                + (animation && animation.current != "" ? " playing " + animation.current : "")
                + (sprite ? " colour " + sprite.color + (sprite.sprite ? "" : " no sprite") : "")
                + (text ? " text \"" + (text.text ?? "").Replace("\n", " ") + "\"" : ""));
        }
    }
}
