/*
 * Test helpers that the test classes inherit, for loading a registered scene, finding objects by
 * name or tag, clicking them and stepping frames until a condition holds. They act on the shared
 * static engine scene, so each test starts by calling Load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scenes as the host does: the example's builders, frames and screen pixels
public class Game
{
    protected static void Load(string scene, bool tutorial = false)
    {
        GameMode.m_Tutorial = tutorial;
        Application.quitRequested = false;
        // Clearing before loading keeps objects from an earlier test out of lookups such as Named.
        Engine.scene.Clear();
        Scenes.Register();
        Application.LoadLevel(scene);
        Program.Frames(2);
    }

    protected static GameObject Named(string name)
    {
        // Returns null when no object has that name, so ClickOn and Playing then throw.
        return Engine.scene.FirstOrDefault(g => g.name == name);
    }

    protected static Player Player
    {
        get { return GameObject.FindGameObjectWithTag("Player").GetComponent<Player>(); }
    }

    protected static T[] All<T>(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Select(g => g.GetComponent<T>()).ToArray();
    }

    protected static void ClickOn(string name)
    {
        Vector3 p = Named(name).transform.position;
        Program.Click(p.x + 512, p.y + 384);
    }

    protected static bool Playing(string name, string state)
    {
        return Named(name).GetComponent<Animation>().IsPlaying(state);
    }

    protected static void Until(System.Func<bool> done, int frames)
    {
        // Runs at most the given number of frames and stops early once done holds; a count of zero
        // only checks once.
        for(int i = 0; i < frames && !done(); i++) {
            Program.Frames(1);
        }
        Assert.True(done());
    }
}
