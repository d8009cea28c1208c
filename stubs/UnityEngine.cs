// Stand-in for the Unity engine: a flat 2D scene with what src/ and the host call.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;
public static class Vector2 { public static Vector3 left = -Vector3.UnitX, right = Vector3.UnitX, down = -Vector3.UnitY; }
public struct Quaternion { public static Quaternion identity; }
public record struct Resolution(int width, int height);
public record struct RaycastHit2D(Collider2D collider);
public enum LayerMask { }
public enum KeyCode { Backslash = 92, BackQuote = 96 }
public class SerializeField : System.Attribute { }
public class Object
{
    public string name;
    /// <summary>
    /// Only null gives false here, while Unity also gives false for destroyed objects.
    /// </summary>
    public static implicit operator bool(Object value) => value is not null;
    /// <summary>
    /// Unlike Unity, only GameObjects can be cloned, the rotation is ignored and the name gets no
    /// "(Clone)" suffix.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var copy = original.MemberwiseClone() as GameObject;
        GameObject.scene.Add(copy);
        copy.components = copy.components.ConvertAll(component => component.MemberwiseClone() as Component);
        copy.components.ForEach(component => component.gameObject = copy);
        copy.transform.position = position;
        return copy as T;
    }
}
public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public int layer;
    public List<Component> components = new();
    public Transform transform => GetComponent<Transform>();
    public GameObject(string name = "")
    {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}
public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition, eulerAngles;
    /// <summary>
    /// Any nonzero Y rotation just mirrors x, whereas Unity rotates fully.
    /// </summary>
    Vector3 Turn(Vector3 vector) => eulerAngles.Y == 0 ? vector : vector * new Vector3(-1, 1, 1);
    public Vector3 position
    {
        get => parent ? parent.position + parent.Turn(localPosition) : localPosition;
        set => localPosition = parent ? parent.Turn(value - parent.position) : value;
    }
    public Vector3 right => Turn(Vector2.right);
    public void Translate(Vector3 translation) => position += Turn(translation);
}
public class Collider2D : Component { public Vector3 size; }
// Animation is drawing, so this does nothing.
public class Animator : Component { public void SetBool(string name, bool value) { } }
public class Camera : Component
{
    public static Camera main;
    public float orthographicSize = 5;
    public Vector3 ScreenToWorldPoint(Vector3 pixel) =>
        transform.position + (pixel - new Vector3(Screen.width, Screen.height, 0) / 2) * 2 * orthographicSize / Screen.height;
}
public class MonoBehaviour : Component
{
    (string method, float time, float repeatRate) repeating;
    /// <summary>
    /// Each behaviour holds one repeating call, so a second InvokeRepeating replaces the first,
    /// whereas Unity keeps both.
    /// </summary>
    public void InvokeRepeating(string method, float time, float repeatRate) => repeating = (method, Time.time + time, repeatRate);
    internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    internal void Tick()
    {
        Call("Update");
        if (repeating.method == null || Time.time < repeating.time) return;
        repeating.time += repeating.repeatRate;
        Call(repeating.method);
    }
}
public static class Engine
{
    static readonly HashSet<MonoBehaviour> started = new();
    public static void Frame(float deltaTime)
    {
        var behaviours = GameObject.scene.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
        foreach (var behaviour in behaviours.Where(started.Add)) behaviour.Call("Start");
        Time.time += Time.deltaTime = deltaTime;
        behaviours.ForEach(behaviour => behaviour.Tick());
    }
}
public static class Physics2D
{
    public static Collider2D OverlapPoint(Vector3 point, LayerMask layerMask = (LayerMask)(-1)) => GameObject.scene
        .Where(box => ((int)layerMask >> box.layer & 1) == 1).Select(box => box.GetComponent<Collider2D>())
        .FirstOrDefault(box => box && Vector3.LessThanOrEqualAll(Vector3.Abs(point - box.transform.position) * 2, box.size));
    /// <summary>
    /// A point is sampled every 0.01 units, so a distance of 0.05 tests 6 points and colliders
    /// thinner than a step can be missed, unlike Unity's continuous cast.
    /// </summary>
    public static RaycastHit2D Raycast(Vector3 origin, Vector3 direction, float distance, LayerMask layerMask = (LayerMask)(-1)) =>
        new(Enumerable.Range(0, (int)(distance * 100) + 1).Select(step => OverlapPoint(origin + direction * step / 100, layerMask)).FirstOrDefault(hit => hit));
}
public static class Screen
{
    public static int width, height;
    public static Resolution[] resolutions;
    public static void SetResolution(int width, int height, bool fullscreen) => (Screen.width, Screen.height) = (width, height);
}
public static class Input { public static Vector3 mousePosition; }
public static class Time { public static float deltaTime, time; }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
