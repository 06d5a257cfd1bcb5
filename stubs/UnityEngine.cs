// Stand-in for the Unity engine: only the members that src/, the start and the tests call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
}

public class GameObject
{
    // Find gives the object made last under a name.
    private static readonly Dictionary<string, GameObject> made = new();
    internal readonly List<object> components = new();
    public string name;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        transform.gameObject = this;
        made[name] = this;
    }

    public GameObject gameObject => this;

    public static GameObject Find(string name) => made.GetValueOrDefault(name);

    public T AddComponent<T>() where T : new()
    {
        T component = new T();
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform
{
    public Vector3 position;
    public GameObject gameObject;
    private readonly List<Transform> children = new();

    /// <summary>
    /// Only appends to the new parent's list; unlike Unity, the child is never removed from a
    /// former parent.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);

    // Own first, then the children's, depth first.
    public T[] GetComponentsInChildren<T>() => gameObject.components.OfType<T>().Concat(children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
}

public class Animator
{
    private readonly Dictionary<string, float> floats = new();

    public void SetFloat(string name, float value) => floats[name] = value;

    /// <summary>
    /// A name never set throws here, where Unity returns 0.
    /// </summary>
    public float GetFloat(string name) => floats[name];
}
