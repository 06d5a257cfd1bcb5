// Stand-in for the Unity engine: only the members that src/, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3
{
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static float Distance(Vector3 a, Vector3 b)
    {
        return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }
}

public class GameObject
{
    // Find gives the object made last under a name.
    private static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
    internal readonly List<object> components = new List<object>();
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

    public static GameObject Find(string name)
    {
        return made.GetValueOrDefault(name);
    }

    public T AddComponent<T>() where T : new()
    {
        T component = new T();
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class Transform
{
    public Vector3 position;
    public GameObject gameObject;
    private readonly List<Transform> children = new List<Transform>();

    public void SetParent(Transform parent)
    {
        parent.children.Add(this);
    }

    // The object's own first, then its children's, depth first.
    public T[] GetComponentsInChildren<T>()
    {
        return gameObject.components.OfType<T>().Concat(children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
    }
}

public class Animator
{
    private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

    public void SetFloat(string name, float value)
    {
        floats[name] = value;
    }

    public float GetFloat(string name)
    {
        return floats[name];
    }
}
