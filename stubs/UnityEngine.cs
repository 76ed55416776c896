// Stand-in for the Unity engine, which can't be had here: only the members that the plug-in, the
// example and the tests call. It has no scenes, rendering or child objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // As in Unity, a missing object tests false, so `if (!obj)` works.
        public static implicit operator bool(Object obj) => obj != null;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject() { }

        public GameObject(string name) { this.name = name; }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // The stand-in has no child objects, so this looks at the object itself.
        public T GetComponentInChildren<T>() => GetComponent<T>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // The engine runs Awake as soon as a component is added; that is how a plug-in starts.
            component.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Light : Behaviour
    {
        public Color color;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public class Sprite : Object { }

    public static class Debug
    {
        public static void LogError(object message) => Console.WriteLine($"[Error:Unity] {message}");
    }

    /// <summary>
    /// Reads the placeholder bundle: a text file naming one asset a line. Each listed name yields
    /// a blank prefab and a blank icon, the same object on every load.
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly HashSet<string> assetNames;
        private readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        private AssetBundle(HashSet<string> assetNames) { this.assetNames = assetNames; }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var names = new HashSet<string>(Encoding.UTF8.GetString(binary)
                .Split('\n').Select(line => line.Trim()).Where(line => line.Length > 0));
            return names.Count == 0 ? null : new AssetBundle(names);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            if (!assetNames.Contains(name)) return null;
            if (!loaded.TryGetValue((name, typeof(T)), out Object asset))
            {
                asset = (Object)Activator.CreateInstance(typeof(T));
                asset.name = name;
                loaded[(name, typeof(T))] = asset;
            }
            return (T)asset;
        }
    }
}
