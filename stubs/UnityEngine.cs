// Stand-in for the Unity engine and its frame loop.
global using KeyCode = System.ConsoleKey;
global using Vector3 = System.Numerics.Vector3;
global using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Time { public static float deltaTime; }
public static class Screen { public static int width; }
public static class Random { public static float value => System.Random.Shared.NextSingle(); }
public static class Input
{
    internal static KeyCode[] keys;
    public static bool anyKey => keys.Length > 0;
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}
public enum CursorLockMode { None, Locked }
public static class Cursor { public static bool visible = true; public static CursorLockMode lockState; }
public static class Application { public static bool quit; public static void Quit() => quit = true; }

public class Transform
{
    public Vector3 position, eulerAngles, localScale = Vector3.One;
    /// <summary>
    /// Adds axis times angle to the Euler angles with no wrapping, so a value can pass 360 or drop
    /// below 0, unlike Unity, whose eulerAngles always read between 0 and 360.
    /// </summary>
    public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;
}

public class GameObject
{
    internal static List<GameObject> all = new();
    internal Component[] components;
    internal GameObject parent;
    public string name, tag;
    public Transform transform = new();

    public GameObject(string name, GameObject parent, params Component[] components)
    {
        (this.name, this.parent, this.components) = (name, parent, components);
        foreach (var c in components)
        {
            c.gameObject = this;
            (c as MonoBehaviour)?.Invoke("Start", 0);
        }
        all.Add(this);
    }

    internal IEnumerable<GameObject> Up() => parent?.Up().Prepend(this) ?? new[] { this };
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => all.Find(g => g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
    public T[] GetComponentsInChildren<T>() =>
        GameObject.all.Where(g => g.Up().Contains(gameObject)).SelectMany(g => g.components.OfType<T>()).ToArray();

    public T GetComponentInParent<T>() => gameObject.Up().SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
}

public class MonoBehaviour : Component
{
    static double now;
    static List<(double at, System.Action call)> calls = new();
    static List<GameObject> doomed = new();

    public static void Frame(float dt, params KeyCode[] keys)
    {
        now += Time.deltaTime = dt;
        Input.keys = keys;
        var due = calls.FindAll(c => c.at <= now);
        calls.RemoveAll(due.Contains);
        due.ForEach(c => c.call());
        GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList().ForEach(s => s.Call("Update"));
        GameObject.all.RemoveAll(g => g.Up().Any(doomed.Contains));
        doomed.Clear();
    }

    public void Invoke(string method, float delay) => calls.Add((now + delay, () => Call(method)));
    public static void Destroy(GameObject g) => doomed.Add(g);

    /// <summary>
    /// Only non-public instance methods are found, so a public Update or Start is never called,
    /// unlike Unity, which calls these messages whatever their access.
    /// </summary>
    public void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Rigidbody : Component { }
public class Collider : Component { }
public class CharacterController : Collider { public void Move(Vector3 motion) => transform.position += motion; }
public class TextMesh : Component { }
public class AudioSource : Component { public bool mute, isPlaying; public void Play() => isPlaying = true; }
