// The start: does the engine player's part. It loads scene 0, then reads one command a line from
// standard input and runs that command's frames; the game's output comes a line each.
//   press TEXT   the button whose trimmed text is TEXT returns true on the next frame
//   tap NAME     a one-finger press on the screen point of the active object NAME, released a frame later
//   drag DY      a one-finger drag of DY pixels upward over ten frames
//   wait N       N frames
//   scene        the camera's position, then each active root object
using System;
using System.Linq;
using UnityEngine;

public class Game
{
    public Game(string resourcesFolder = null)
    {
        Engine.Reset();
        if (resourcesFolder != null) Resources.Folder = resourcesFolder;
        Engine.BuildScene = Scenes.Build;
        Engine.LoadScene(0);
    }

    public static void Main(string[] args)
    {
        var game = new Game(args.FirstOrDefault());
        string line;
        while ((line = Console.ReadLine()) != null)
            if (line.Trim() != "") game.Run(line.Trim());
    }

    public void Run(string command)
    {
        var verb = command.Split(' ')[0];
        var argument = command.Substring(verb.Length).Trim();
        switch (verb)
        {
            case "press":
                if (!GUILayout.drawn.Contains("[Button] " + argument))
                {
                    Engine.Print("no button: " + argument);
                    return;
                }
                Engine.PressedButton = argument;
                Engine.Frame();
                break;
            case "tap":
                var target = GameObject.Find(argument);
                if (target == null || Camera.main == null)
                {
                    Engine.Print("no object: " + argument);
                    return;
                }
                Vector2 point = Camera.main.WorldToScreenPoint(target.transform.position);
                Touching(TouchPhase.Began, point);
                Touching(TouchPhase.Ended, point);
                break;
            case "drag":
                var start = new Vector2(Screen.width / 2f, Screen.height / 2f);
                var dy = float.Parse(argument);
                Touching(TouchPhase.Began, start);
                for (int i = 1; i <= 10; i++) Touching(TouchPhase.Moved, new Vector2(start.x, start.y + dy * i / 10));
                Touching(TouchPhase.Ended, new Vector2(start.x, start.y + dy));
                break;
            case "wait":
                for (int i = int.Parse(argument); i > 0; i--) Engine.Frame();
                break;
            case "scene":
                ListScene();
                break;
            default:
                Engine.Print("unknown command: " + command);
                break;
        }
    }

    // One frame with one finger at the given point.
    public static void Touching(TouchPhase phase, Vector2 at)
    {
        Input.touches = new[] { new Touch { phase = phase, position = at } };
        Engine.Frame();
        Input.touches = new Touch[0];
    }

    static void ListScene()
    {
        var cam = Camera.main;
        Engine.Print("camera: " + (cam == null ? "none" : Format(cam.transform.position)));
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.transform.parent == null).ToArray())
        {
            var screen = cam == null ? "none" : Format(cam.WorldToScreenPoint(o.transform.position));
            Engine.Print($"object: {o.name} at {Format(o.transform.position)} screen {screen} children {o.transform.childCount}");
        }
    }

    static string Format(Vector3 v) => FormattableString.Invariant($"({v.x:0.00}, {v.y:0.00}, {v.z:0.00})");
}
