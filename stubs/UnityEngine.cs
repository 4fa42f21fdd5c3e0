// Stands in for Unity: the members that the scripts call and a plain frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { A, D, LeftArrow, RightArrow, Space, LeftShift, Q }
public class Quaternion
{
    public static Quaternion identity = new();
}
public class Collision { }

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => new();
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}

public record struct Vector3(float x, float y, float z)
{
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 v) => v * -1;
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 in this stub; Unity's deltaTime is measured each frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public static class Input
{
    public static HashSet<string> held = new();
    public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
    public static float GetAxis(string axis) => axis == "Horizontal" ? Held("D") - Held("A") : Held("W") - Held("S");
    static int Held(string key) => held.Contains(key) ? 1 : 0;
}

public class Object
{
    public string name;

    public static T Instantiate<T>(T original, Vector3? position = null, Quaternion rotation = null) where T : Object
    {
        var source = original as GameObject ?? (original as Component).gameObject;
        var copy = new GameObject(source.name + "(Clone)");
        copy.transform.position = position ?? source.transform.position;
        foreach (var component in source.components)
            copy.Add((Component)component.MemberwiseClone());
        copy.Send("Awake");
        return copy as T ?? copy.GetComponent<T>();
    }

    /// <summary>
    /// Removes at once and only whole GameObjects, unlike Unity, which destroys at the end of the
    /// frame and can also remove a single component.
    /// </summary>
    public static void Destroy(Object original) => GameObject.scene.Remove(original as GameObject);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Transform
{
    public Vector3 position;
    public void Translate(Vector3 translation) => position += translation;
}

public class Camera : Component { }

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public Transform transform = new();
    bool started;

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        foreach (var type in types)
            Add((Component)Activator.CreateInstance(type));
        scene.Add(this);
    }

    public void Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool active)
    {
        if (!active) scene.Remove(this);
        else if (!scene.Contains(this)) scene.Add(this);
    }

    public void Send(string message, params object[] arguments)
    {
        foreach (var component in components)
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, arguments);
    }

    public static void Frame()
    {
        ForEach(g => { if (!g.started) { g.started = true; g.Send("Start"); } });
        ForEach(g => g.Send("FixedUpdate"));
        ForEach(g => { if (g.GetComponent<Rigidbody>() is Rigidbody body) g.transform.position += body.velocity * Time.deltaTime; });
        // Sent on every frame while within 1 unit, where Unity sends OnCollisionEnter only when
        // contact begins.
        ForEach(g => { if (g.GetComponent<Rigidbody>() != null && scene.Exists(other => other != g && (other.transform.position + -g.transform.position).magnitude < 1)) g.Send("OnCollisionEnter", new Collision()); });
        ForEach(g => g.Send("Update"));
    }

    static void ForEach(Action<GameObject> action)
    {
        foreach (var g in scene.ToList())
            if (scene.Contains(g)) action(g);
    }
}
