// Plain stand-in for the Unity engine: only what src/ and the example call. PlayerLoop.Frame plays a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
public class Range : Attribute { public Range(float min, float max) { } }

public static class PlayerLoop
{
    internal static List<GameObject> scene = new();
    static List<(float due, Action run)> timers = new();
    static HashSet<MonoBehaviour> started = new();
    static float time;

    internal static void After(float seconds, Action run) => timers.Add((time + seconds, run));

    internal static void Call(object target, string method) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);

    public static void Frame()
    {
        var behaviours = scene.SelectMany(o => o.components).ToList();
        // Start, FixedUpdate and Update run even when enabled is false, unlike Unity, which skips
        // disabled behaviours.
        behaviours.Where(started.Add).ToList().ForEach(b => Call(b, "Start"));
        behaviours.ForEach(b => Call(b, "FixedUpdate"));
        behaviours.ForEach(b => Call(b, "Update"));
        Input.key = null;
        time += 0.02f;
        var due = timers.FindAll(t => t.due <= time);
        timers.RemoveAll(due.Contains);
        due.ForEach(t => t.run());
    }
}

public class GameObject
{
    public string name;
    public Transform transform = new();
    internal List<MonoBehaviour> components = new();

    public GameObject(string name)
    {
        this.name = name;
        PlayerLoop.scene.Add(this);
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => PlayerLoop.scene.Find(o => o.name == name);
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;

    public static void Destroy(GameObject obj, float seconds) => PlayerLoop.After(seconds, () => PlayerLoop.scene.Remove(obj));

    public void Invoke(string method, float seconds) => PlayerLoop.After(seconds, () => PlayerLoop.Call(this, method));
}

public class Transform
{
    /// <summary>
    /// A plain field here: setting it makes no rotation follow the parent, whereas in Unity a
    /// child's world rotation includes its parent's.
    /// </summary>
    public Transform parent;
    public Quaternion rotation;
}

public struct Quaternion
{
    public float x, y, z, w;
}

public struct Vector3
{
    public float x, y;
}

public static class Color
{
    public static Color32 white => new() { r = 255, g = 255, b = 255, a = 255 };
    public static Color32 black => new() { a = 255 };
}

public struct Color32
{
    public byte r, g, b, a;

    public static Color32 Lerp(Color32 from, Color32 to, float t)
    {
        byte Mix(byte x, byte y) => (byte)(x + (y - x) * Math.Clamp(t, 0, 1));
        return new() { r = Mix(from.r, to.r), g = Mix(from.g, to.g), b = Mix(from.b, to.b), a = Mix(from.a, to.a) };
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static bool hasQuit;
    public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    public static void Quit() => hasQuit = true;
}

public enum KeyCode { Escape }

public static class Input
{
    internal static KeyCode? key;
    public static void Press(KeyCode pressed) => key = pressed; // down for the next frame
    public static bool GetKeyDown(KeyCode code) => key == code;
}
