// A stand-in for the Unity engine, not Unity: just what the scripts in src/ call and what the engine does for them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public string tag;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject() { Engine.objects.Add(this); transform = AddComponent<Transform>(); }
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
}
public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}
public class MonoBehaviour : Component
{
    public bool enabled = true;
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}
public class Transform : Component { public Vector3 position; }
public class Collider : Component { }
public record Collision(Collider collider);
public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// This stub has no mass, drag or gravity, unlike Unity's Rigidbody, which by default falls
    /// under gravity. Velocity changes here only through AddForce or direct writes.
    /// </summary>
    public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * Engine.step; // a mass of 1
}
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
public struct Color { public float a; }
public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}
public record WaitForSeconds(float seconds);
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }
public static class Input { public static string held = ""; public static bool GetKey(string name) => held.Contains(name); }

// Not Unity's, for the host: Engine.Frame runs a frame of one fixed step; Input.held, Application.hasQuit.
public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static List<(IEnumerator routine, float at)> routines = new();
    static HashSet<MonoBehaviour> started = new();
    static HashSet<(Collider, Collider)> touching = new();
    internal static float time, step = 0.02f;

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add((routine, time + (routine.Current as WaitForSeconds)?.seconds ?? 0));
    }

    public static void Frame()
    {
        var on = All<MonoBehaviour>().ToList().Where(s => s.enabled);
        Send(on.Where(started.Add), "Start");
        Send(on, "FixedUpdate");
        time += step;
        foreach (var body in All<Rigidbody>()) body.transform.position += body.velocity * step;
        var colliders = All<Collider>().ToList();
        foreach (var a in colliders)
            foreach (var b in colliders.Where(b => b != a))
            {
                var d = a.transform.position - b.transform.position;
                // Colliders here have no shape: two count as touching when their centres are less
                // than 1 apart, unlike Unity, which tests collider bounds. No Rigidbody is needed
                // for a contact.
                if (d.x * d.x + d.y * d.y + d.z * d.z >= 1) touching.Remove((a, b));
                else if (touching.Add((a, b))) Send(a.gameObject.components.OfType<MonoBehaviour>(), "OnCollisionEnter", new Collision(b));
            }
        Send(on, "Update");
        foreach (var r in routines.Where(r => r.at <= time).ToList()) { routines.Remove(r); Resume(r.routine); }
        Send(on, "LateUpdate");
    }

    static IEnumerable<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>();
    static void Send(IEnumerable<MonoBehaviour> scripts, string message, params object[] args)
    {
        foreach (var s in scripts) s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args);
    }
}
