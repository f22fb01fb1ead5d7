// The host's part: opens a scene, turns typed lines into clicks, Escape and game time, and prints the screen.
using System;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Host.SceneBuilder = Scenes.Build;
Host.Open(args.Length > 0 ? int.Parse(args[0]) : 0);
Host.Frame();
Print();
string line;
while (!Host.HasQuit && (line = Console.ReadLine()) != null)
{
    var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var shown = Camera.main;
    if (word.Length == 3 && word[0] == "click" && float.TryParse(word[1], out var x) && float.TryParse(word[2], out var y))
    {
        Host.Click(x, y);
    }
    else if (word.Length == 1 && word[0] == "esc")
    {
        Host.Escape();
    }
    else if (word.Length == 2 && word[0] == "wait" && float.TryParse(word[1], out var seconds))
    {
        Host.Wait(seconds);
    }
    else
    {
        Console.WriteLine("type: click X Y, esc or wait S");
        continue;
    }
    if (Camera.main != shown && !Host.HasQuit)
    {
        Host.Frame(); // a scene loaded in the last frame is drawn once its scripts have started
    }
    Print();
}
if (!Host.HasQuit)
{
    Application.Quit();
}
Console.WriteLine("the game has quit");

// The loaded level and the camera's x, then what is shown within 5 units of the camera's centre.
static void Print()
{
    var camera = Camera.main.transform.position;
    Console.WriteLine($"level {Application.loadedLevel}, camera x {camera.x:0.##}");
    foreach (var renderer in UnityEngine.Object.FindObjectsOfType<Renderer>())
    {
        var p = renderer.transform.position;
        if (renderer.enabled && Math.Sqrt(Math.Pow(p.x - camera.x, 2) + Math.Pow(p.y - camera.y, 2)) <= 5)
        {
            var shown = renderer is SpriteRenderer sprite ? sprite.sprite?.name : $"\"{renderer.GetComponent<TextMesh>()?.text}\"";
            Console.WriteLine($"  {renderer.gameObject.name} ({p.x:0.##}, {p.y:0.##}) {shown}");
        }
    }
}
