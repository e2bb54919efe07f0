// A plain stand-in for the Unity engine: objects, components and the frame loop that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public string name;

    // As in Unity, a destroyed object equals null.
    public static bool operator ==(Object a, Object b) => ReferenceEquals(a?.Alive(), b?.Alive());
    public static bool operator !=(Object a, Object b) => !(a == b);
    object Alive() => ((this as Component)?.gameObject ?? this) is GameObject g && !GameObject.all.Contains(g) ? null : this;

    /// <summary>
    /// Destroying a component does nothing here, as only whole objects leave the list, unlike
    /// Unity, which removes that component.
    /// </summary>
    public static void Destroy(Object obj) => PlayerLoop.doomed.Add(obj);

    // A running copy: its fields that pointed at the original or its components point at the copy's.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy keeps the bare name and is active even when the original is inactive, unlike
        // Unity, which adds (Clone) and keeps such a copy inactive.
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.transform.position = position;
        var map = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
        foreach (var c in original.components.Skip(1)) copy.components.Add((Component)(map[c] = c.MemberwiseClone()));
        foreach (var c in copy.components)
            for (var t = c.GetType(); t != null; t = t.BaseType)
                foreach (var f in t.GetFields(PlayerLoop.Any | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is object v && map.TryGetValue(v, out var m)) f.SetValue(c, m);
        return copy;
    }

    public static T[] FindObjectsOfType<T>() where T : Object =>
        GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    internal bool activeSelf = true;
    public string tag;
    public readonly Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Gives null for any unmatched tag, unlike Unity, which throws when the tag is not defined.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(o => o.activeSelf && o.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;

    // The scripts turn only about forward: in the x-y plane.
    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        float a = angle * MathF.PI / 180 * MathF.Sign(axis.z), cos = MathF.Cos(a), sin = MathF.Sin(a);
        var v = position - point;
        position = point + new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
    }

    // Orientation is not kept: nothing here draws the object.
    public void LookAt(Vector3 worldPosition) { }
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(this, routine);
}

// Unity's part of a frame: Start, one fixed step, triggers, Update, coroutines, destroys, a pending scene load.
public static class PlayerLoop
{
    internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    internal static readonly List<Object> doomed = new();
    static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();
    static readonly HashSet<MonoBehaviour> started = new();
    static HashSet<(Collider, Collider)> touching = new();

    public static void Call(MonoBehaviour b, string method, params object[] args) =>
        b.GetType().GetMethod(method, Any)?.Invoke(b, args);

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }

    public static void Frame()
    {
        var behaviours = Object.FindObjectsOfType<MonoBehaviour>();
        foreach (var b in behaviours) if (started.Add(b)) Call(b, "Start");
        foreach (var b in behaviours) Call(b, "FixedUpdate");
        // Triggers: on both objects of each pair of colliders that begins to overlap.
        var colliders = Object.FindObjectsOfType<Collider>();
        var now = new HashSet<(Collider, Collider)>();
        foreach (var a in colliders)
            foreach (var b in colliders.SkipWhile(c => !ReferenceEquals(c, a)).Skip(1))
                if ((a.transform.position - b.transform.position).magnitude <= a.radius + b.radius && now.Add((a, b)) && !touching.Contains((a, b)))
                {
                    foreach (var m in a.gameObject.components.OfType<MonoBehaviour>()) Call(m, "OnTriggerEnter", b);
                    foreach (var m in b.gameObject.components.OfType<MonoBehaviour>()) Call(m, "OnTriggerEnter", a);
                }
        touching = now;
        foreach (var b in behaviours) Call(b, "Update");
        var due = routines.Where(r => Time.time >= r.at).ToList();
        routines.RemoveAll(due.Contains);
        foreach (var r in due.Where(r => GameObject.all.Contains(r.owner.gameObject))) Resume(r.owner, r.routine);
        GameObject.all.RemoveAll(doomed.Contains);
        doomed.Clear();
        if (SceneManager.pending is int index)
        {
            GameObject.all.Clear();
            started.Clear();
            routines.Clear();
            SceneManager.pending = null;
            SceneManager.active = index;
            SceneManager.scenes[index].build();
        }
        Time.time += Time.deltaTime;
    }
}
