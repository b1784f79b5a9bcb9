// Stand-in for the engine: only what the scripts call, over one ground plane.
using System.Reflection;

namespace UnityEngine;

public class SerializeFieldAttribute : Attribute
{
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Input
{
    // Set by the host
    public static readonly Dictionary<string, float> axes = new();

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public struct RaycastHit
{
}

public static class Physics
{
    // The world is one ground plane at y = 0; the direction is a unit vector
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new();
        return origin.y >= 0 && origin.y + direction.y * maxDistance <= 0;
    }
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => GetComponent<Transform>();

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

// No rotation and no parents
public class Transform : Component
{
    public Vector3 position;

    public Vector3 localPosition { get => position; set => position = value; }

    public Vector3 up => Vector3.up;
    public Vector3 forward => new(0, 0, 1);
    public Vector3 right => new(1, 0, 0);
}

// No gravity or collisions
public class Rigidbody : Component
{
    public Vector3 velocity;

    public void MovePosition(Vector3 position) => transform.position = position;

    // Default force mode: one 0.02 s step, mass 1
    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}

public class GameObject
{
    private readonly List<Component> _components = new();
    private bool _started;

    public GameObject() => AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        _components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

    // One fixed step; Start comes before the first
    public void FixedStep()
    {
        if (!_started)
        {
            _started = true;
            _components.ForEach(component => Call(component, "Start"));
        }
        _components.ForEach(component => Call(component, "FixedUpdate"));
    }

    // Finds the scripts' private messages by name
    private static void Call(Component component, string message) =>
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
}
