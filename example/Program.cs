// Does the engine's part: loads the menu scene, then runs a frame a line of input.
using System;
using UnityEngine;

/// <summary>
/// Static entry points that stand in for the engine, so the tests and Main drive the menu the same
/// way.
/// </summary>
public static class Program
{
    /// <summary>
    /// Sets the screen size and creates the Share object before the menu, then wires its sound
    /// source, skins and clips, and only then calls Start.
    /// </summary>
    public static MenuScene LoadMenu(int width, int height)
    {
        (Screen.width, Screen.height) = (width, height);
        new GameObject("Share").AddComponent<SharePlug>();
        var camera = new GameObject("Main Camera");
        var menu = camera.AddComponent<MenuScene>();
        menu.clickSound = camera.AddComponent<AudioSource>();
        (menu.mySkin, menu.LoadingSkin) = (new GUISkin(), new GUISkin());
        menu.clickSoundClip = new AudioClip { name = "click" };
        menu.bgMusic_MenuClip = new AudioClip { name = "menu music" };
        menu.Start();
        return menu;
    }

    public static void Frame(MenuScene menu, string line)
    {
        var xy = line.Split(' ');
        // Exactly two numbers make a tap: "344 579" gives x 344 and y 579 with z 0. Any other
        // line, such as "Escape", clears the tap.
        Input.tap = xy.Length == 2 && float.TryParse(xy[0], out var x) && float.TryParse(xy[1], out var y) ? new Vector3 { x = x, y = y } : null;
        Input.key = Enum.TryParse(line, out KeyCode key) ? key : null;
        // Update runs before OnGUI, as in Unity's frame order.
        menu.Update();
        menu.OnGUI();
    }

    public static void Main(string[] args)
    {
        var menu = LoadMenu(int.Parse(args[0]), int.Parse(args[1]));
        // Stops when Application.Quit has set hasQuit or when input ends.
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
        {
            Frame(menu, line);
        }
    }
}
