// Stand-in for the Unity engine (4.x API), not rebuilt: only what the menu and the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public AudioSource audio => gameObject.GetComponent<AudioSource>();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class GameObject
{
    static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string name;
    public GameObject(string name) { this.name = name; scene.Add(this); }
    public static GameObject Find(string name) => scene.FindLast(o => o.name == name);
    public Component AddComponent(string className) => Add((Component)Activator.CreateInstance(Type.GetType(className)));
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    public void SendMessage(string methodName) => components.ForEach(c => c.GetType().GetMethod(methodName)?.Invoke(c, null));
    Component Add(Component c) { c.gameObject = this; components.Add(c); return c; }
}

public struct Vector3
{
    public float x, y, z;
    public static Vector3 zero;
}

public struct Quaternion { public static Quaternion identity; }

public record struct Matrix4x4(Vector3 scale)
{
    /// <summary>
    /// Keeps only the scale, unlike Unity, whose TRS also applies position and rotation; this lets
    /// GUI.Hit undo the matrix by dividing.
    /// </summary>
    public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new(s);
}

public record struct Rect(float x, float y, float width, float height);

public class GUIStyle { }

public class GUISkin { public GUIStyle GetStyle(string name) => new(); }

public static class GUI
{
    public static Matrix4x4 matrix;
    public static GUISkin skin;
    public static void Box(Rect position, string text) { }
    public static bool Button(Rect position, string text) => Hit(position);
    public static bool Button(Rect position, string text, GUIStyle style) => Hit(position);
    public static bool Toggle(Rect position, bool value, string text) => Hit(position) ? !value : value;

    // This frame's tap, taken back through the matrix into design units.
    static bool Hit(Rect r)
    {
        if (Input.tap is not Vector3 tap) return false;
        float x = tap.x / matrix.scale.x, y = tap.y / matrix.scale.y;
        return x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
    }
}

public enum KeyCode { Escape = 27 }

// The host sets the frame's tap (screen pixels from the top left) and key.
public static class Input
{
    public static Vector3? tap;
    public static KeyCode? key;
    public static bool GetKeyDown(KeyCode k) => key == k;
}

public static class Screen { public static int width, height; }

public static class PlayerPrefs
{
    /// <summary>
    /// Prefs live in memory for this process only, unlike Unity, which saves them between runs.
    /// </summary>
    static readonly Dictionary<string, int> prefs = new();
    public static int GetInt(string key) => prefs.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => prefs[key] = value;
}

public static class Application
{
    public static bool hasQuit;
    public static void Quit() { Console.WriteLine("Quit"); hasQuit = true; }
    /// <summary>
    /// Only prints the name. Unlike Unity, no scene is loaded or unloaded, so the menu keeps taking
    /// frames.
    /// </summary>
    public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public class AudioClip { public string name; }

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume = 1f;
    public void Play() => Console.WriteLine("Play " + clip.name);
    public void PlayOneShot(AudioClip c) => Console.WriteLine($"PlayOneShot {c.name} at volume {volume}");
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
