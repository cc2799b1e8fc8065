// Stand-in for Unity's engine (UnityEngine): the maths, time, input, screen, camera, saved
// preferences, logging, rendering placeholders and the plain box physics the scripts use.
// Plain own code, not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) => random = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;
        public static float time => (float)Engine.clock;
    }

    public static class Application
    {
        public static int targetFrameRate;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum TouchPhase { Moved }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
        public float deltaTime;
    }

    /// <summary>The player's input, each fed by the start for one frame.</summary>
    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly HashSet<string> keys = new HashSet<string>();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(string name) => keys.Contains(name);
        public static void Drag(float dx) => touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(dx, 0), deltaTime = Time.deltaTime });
        public static void PressKey(string name) => keys.Add(name);
    }

    /// <summary>A fixed phone screen in portrait.</summary>
    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    /// <summary>An orthographic camera.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, p.z);
        }
    }

    /// <summary>Saved values, kept in the file at path so that they last between runs; a null path keeps them in memory.</summary>
    public static class PlayerPrefs
    {
        static string path = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        public static void UseFile(string file)
        {
            path = file;
            values = null;
        }

        static Dictionary<string, object> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (path == null || !File.Exists(path)) return values;
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')))
                values[f[0]] = f[1] == "i" ? int.Parse(f[2]) : f[1] == "f" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
            return values;
        }

        static T Get<T>(string key, T defaultValue) => Values().TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        static void Set(string key, object value)
        {
            if (Values().TryGetValue(key, out object old) && old.Equals(value)) return;
            values[key] = value;
            if (path != null)
                File.WriteAllLines(path, values.Select(p => string.Join("\t", p.Key, p.Value is int ? "i" : p.Value is float ? "f" : "s", Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }

        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
    }

    /// <summary>Blank placeholder art with a name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Material material;
    }

    public class ScriptableObject : Object { }

    /// <summary>Records a trigger and logs it; there are no animations to play.</summary>
    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
            Debug.Log(gameObject.name + " animator: " + name);
        }
    }

    /// <summary>Holds the settings the scripts change; it draws no particles.</summary>
    public class ParticleSystem : Component
    {
        float lifetimeMultiplier = 1;
        public bool isPlaying;

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float startLifetimeMultiplier { get => system.lifetimeMultiplier; set => system.lifetimeMultiplier = value; }
        }

        public MainModule main => new MainModule(this);
        public void Play() => isPlaying = true;
    }

    public struct Bounds
    {
        public Vector3 center, extents;
        public bool Intersects(Bounds b) => Math.Abs(center.x - b.center.x) < extents.x + b.extents.x && Math.Abs(center.y - b.center.y) < extents.y + b.extents.y;
    }

    /// <summary>An axis-aligned box of its size around its object.</summary>
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);
        public Bounds bounds => new Bounds { center = transform.position, extents = new Vector3(size.x / 2, size.y / 2, 0) };
    }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
        public Collision2D(Collider2D other) { collider = other; }
    }

    public static class Physics2D
    {
        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) => Engine.ignored.Add((collider1, collider2));
    }
}
