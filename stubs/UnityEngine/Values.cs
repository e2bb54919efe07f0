// A plain stand-in for the Unity engine: vectors, time, input and the other small services the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public struct Vector2(float x, float y)
{
    public float x = x, y = y;

    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
    {
        Vector3 d = (Vector3)target - current;
        return d.magnitude <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / d.magnitude);
    }
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 zero => new(0, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 forward => new(0, 0, 1);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    /// <summary>
    /// Exact comparison, unlike Unity, which counts nearly equal vectors as equal.
    /// </summary>
    public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    /// <summary>
    /// Only x and y are printed, unlike Unity, which prints all three.
    /// </summary>
    public override string ToString() => $"({x:0.00}, {y:0.00})";
}

public struct Quaternion { public static Quaternion identity => new(); }

public static class Random
{
    static readonly System.Random source = new();

    public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
}

public static class Time
{
    /// <summary>
    /// Every frame lasts exactly 0.02 s here, unlike Unity, where deltaTime varies.
    /// </summary>
    public static float time, deltaTime = 0.02f, fixedDeltaTime = 0.02f;
}

public struct Touch { public Vector2 deltaPosition; }

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static Touch[] touches = new Touch[0];
    public static int touchCount => touches.Length;

    /// <summary>
    /// An unset axis gives 0 here, unlike Unity, which throws for an axis that is not defined.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static bool isPlaying = true;

    public static void Quit() => isPlaying = false;
}

public static class PlayerPrefs
{
    public const string path = "PlayerPrefs.txt";

    static Dictionary<string, int> Load() => File.Exists(path)
        ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
        : new();

    public static int GetInt(string key) => Load().GetValueOrDefault(key);

    public static void SetInt(string key, int value)
    {
        var prefs = Load();
        prefs[key] = value;
        File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
    }
}

public class WaitForSeconds(float seconds) { internal readonly float seconds = seconds; }

public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
}

public class Animator : Component
{
    readonly Dictionary<string, int> integers = new();

    public void SetInteger(string name, int value) => integers[name] = value;
    public int GetInteger(string name) => integers.GetValueOrDefault(name);
}

public class Collider : Component { public float radius; }

public class Rigidbody2D : Component { }
