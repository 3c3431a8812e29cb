// Stand-in for the Unity engine, not Unity's code: the parts that the game's scripts use, with no drawing and no sound.
namespace UnityEngine
{
    public static class Time
    {
        public static int frameCount;
        /// <summary>
        /// Time advances a fixed 0.02 s per frame here; Unity's follows the real clock.
        /// </summary>
        public static float time { get { return frameCount * 0.02f; } }
    }

    public enum KeyCode { None, Return, Escape, Space }

    // Each input is held for the one frame in which the host sets it
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown, mouseButtonUp;
        public static KeyCode keyUp;
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButtonDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseButtonUp; }
        public static bool GetKeyUp(KeyCode key) { return key == keyUp; }

        internal static void Clear()
        {
            mouseButtonDown = mouseButtonUp = false;
            keyUp = KeyCode.None;
        }
    }

    public static class Application
    {
        public static bool isWebPlayer, isEditor, quitRequested;

        // The scene is built at the end of the frame
        public static void LoadLevel(string name) { Engine.level = name; }
        public static void Quit() { quitRequested = true; }
    }

    // A 1024x768 screen whose centre is the world's origin, one pixel a unit
    public class Camera
    {
        public static Camera main = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x - 512, p.y - 384, p.z); }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size = Vector2.one;

        public bool OverlapPoint(Vector2 point)
        {
            Vector3 c = transform.position;
            return gameObject.activeSelf && Mathf.Abs(point.x - c.x) <= size.x / 2 && Mathf.Abs(point.y - c.y) <= size.y / 2;
        }
    }

    public class Texture2D : Object
    {
        Color[] pixels;
        public Texture2D(int width, int height) { pixels = new Color[width * height]; }
        public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
        public void Apply() { }
        public void Compress(bool highQuality) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            // Rect, pivot and pixels per unit are ignored here; Unity builds the sprite from them.
            return new Sprite { texture = texture };
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Behaviour
    {
        // The clip's length in samples, at 44100 a second
        public int clipSamples = 44100;
        float start = float.NaN;

        public void Play() { start = Time.time; }
        public int timeSamples { get { return float.IsNaN(start) ? 0 : (int)((Time.time - start) * 44100) % clipSamples; } }
    }

    public class Animation : Behaviour
    {
        // Seconds that a state lasts
        public float length = 1;
        string state = "";
        float start = float.NegativeInfinity;

        public string current { get { return state; } }

        public bool isPlaying { get { return (Time.time - start) / length < 1; } }

        public void Play(string animation)
        {
            state = animation;
            start = Time.time;
        }

        public bool IsPlaying(string name) { return name == state && isPlaying; }
    }
}
