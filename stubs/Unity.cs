// Stand-in for the Unity engine, not Unity itself: what the scripts call, and in Engine the frames a host runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine;

public enum KeyCode { Space, A, D, W }

public enum CameraClearFlags { Skybox, SolidColor }

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z);

public record struct Quaternion(Vector3 eulerAngles);

public record struct Color(float r, float g, float b)
{
    public static Color red => new(1, 0, 0);
    public static Color blue => new(0, 0, 1);

    public static Color Lerp(Color a, Color b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t);
    }
}

public static class Mathf
{
    public static float PingPong(float t, float length)
    {
        float repeated = t - MathF.Floor(t / (length * 2)) * length * 2;
        return length - Math.Abs(repeated - length);
    }
}

public static class Time
{
    public static float time { get; internal set; }
    public static float deltaTime { get; internal set; }
}

public static class Input
{
    internal static HashSet<KeyCode> held = new(), down = new();
    internal static bool click;
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    /// <summary>
    /// Here only button 0 can ever report a click, whereas Unity also reports the other mouse
    /// buttons.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => button == 0 && click;

    // The host's input for the coming frame.
    public static void KeyDown(KeyCode key)
    {
        if (held.Add(key))
        {
            down.Add(key);
        }
    }

    public static void KeyUp(KeyCode key) => held.Remove(key);
    public static void Click() => click = true;

    internal static void EndFrame()
    {
        down.Clear();
        click = false;
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    internal static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
    public static void SetInt(string key, int value) => ints[key] = value;
}

public class WaitForSeconds
{
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class Object
{
    public string name;

    /// <summary>
    /// Only a GameObject leaves the scene when its time comes; destroying a component removes
    /// nothing in this stub, whereas Unity removes that component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => Engine.removals.Add((obj, Time.time + t));

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var from = original as GameObject;
        var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
        foreach (var c in from.components.Skip(1))
        {
            var component = (Component)c.MemberwiseClone();
            component.gameObject = copy;
            copy.components.Add(component);
        }
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy as T;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public List<Component> components = new();
    public Transform transform => (Transform)components[0];

    // A new object is in the open scene; a prefab is taken out of it.
    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// In this stub SetActive only sets the flag, whereas Unity also calls OnEnable and OnDisable.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;

    public void Rotate(float xAngle, float yAngle, float zAngle)
    {
        var e = rotation.eulerAngles;
        // The angles are simply added to the stored Euler angles, whereas Unity composes
        // rotations; the two agree when only one axis turns.
        rotation = new Quaternion(new Vector3(e.x + xAngle, e.y + yAngle, e.z + zAngle));
    }
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Camera : Component
{
    public CameraClearFlags clearFlags;
    public Color backgroundColor;
}

public class Collider2D : Component { }

public class Collision2D
{
    public GameObject gameObject { get; internal set; }
}

public static class Engine
{
    public static List<GameObject> objects = new();
    internal static List<(Object obj, float at)> removals = new();
    static List<(MonoBehaviour owner, IEnumerator routine, float at)> coroutines = new();
    static HashSet<GameObject> started = new();

    static bool Alive(GameObject o) => o.activeSelf && objects.Contains(o);

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var c in coroutines.ToArray())
        {
            // Here a coroutine of an inactive object waits until the object is active again,
            // whereas Unity stops an object's coroutines when it is deactivated.
            if (Time.time >= c.at && Alive(c.owner.gameObject))
            {
                coroutines.Remove(c);
                Resume(c.owner, c.routine);
            }
        }
        foreach (var o in objects.ToArray())
        {
            if (Alive(o) && started.Add(o))
            {
                Send(o, "Start", null);
            }
            Send(o, "Update", null);
        }
        foreach (var r in removals.ToArray())
        {
            if (r.at <= Time.time)
            {
                removals.Remove(r);
                objects.Remove(r.obj as GameObject);
            }
        }
        Input.EndFrame();
    }

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            coroutines.Add((owner, routine, Time.time + wait));
        }
    }

    // Private methods too, as Unity's messages.
    public static void Send(GameObject o, string message, object arg)
    {
        foreach (var c in o.components.ToArray())
        {
            var method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && Alive(o))
            {
                method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
        }
    }

    public static void Contact(string message, GameObject a, GameObject b)
    {
        Send(a, message, Other(message, b));
        Send(b, message, Other(message, a));
    }

    static object Other(string message, GameObject o) =>
        message.StartsWith("OnTrigger") ? new Collider2D { gameObject = o } : (object)new Collision2D { gameObject = o };

    internal static void Unload()
    {
        objects.Clear();
        removals.Clear();
        coroutines.Clear();
        started.Clear();
    }

    // A fresh engine, as at launch.
    public static void Reset()
    {
        Unload();
        Time.time = 0;
        Input.held.Clear();
        Input.EndFrame();
        PlayerPrefs.ints.Clear();
        Advertisement.shown = null;
    }
}
