// Helpers: each test starts from empty PlayerPrefs and plays the example's scenes as a user would.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time, as the assembly attribute above sets, because PlayerPrefs, the host and
/// its loaded scene are static state that every test shares.
/// </summary>
public abstract class Game
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this constructor wipes saved scores, unlocked
    /// levels and flags before every test and sets the scene builder before any Open.
    /// </summary>
    protected Game()
    {
        PlayerPrefs.DeleteAll();
        Host.SceneBuilder = Scenes.Build;
    }

    protected static void Open(int level)
    {
        Host.Open(level);
        // One frame after loading lets the new scene's scripts start before a test reads or clicks
        // anything.
        Host.Frame();
    }

    /// <summary>
    /// Every name-based helper below goes through this lookup by object name.
    /// </summary>
    protected static T Of<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static string Sprite(string name)
    {
        return Of<SpriteRenderer>(name).sprite.name;
    }

    protected static bool Shown(string name)
    {
        return Of<Renderer>(name).enabled;
    }

    protected static bool Live(string name)
    {
        return Of<Collider2D>(name).enabled;
    }

    protected static bool Anim(string name, string state)
    {
        return Of<Animator>(name).GetBool(state);
    }

    protected static void Click(float x, float y)
    {
        Host.Click(x, y);
    }

    protected static void Click(int cell)
    {
        // Turns a grid cell's number into the world point Scenes.Cell gives, and clicks there.
        var p = Scenes.Cell(cell);
        Host.Click(p.x, p.y);
    }

    protected static void Wait(float seconds)
    {
        Host.Wait(seconds);
    }

    protected static Cable Cable(int id)
    {
        return Of<Cable>("Cable" + id);
    }

    // Selects the cable where it lies, then clicks the cell.
    protected static void Place(int id, int cell)
    {
        // The position is read before any click: the first click selects the cable where it lies,
        // and the second sends it to the cell.
        var p = Cable(id).transform.position;
        Host.Click(p.x, p.y);
        Click(cell);
    }
}
