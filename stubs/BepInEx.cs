// Stand-in for BepInEx, the game's plug-in loader, which can't be had here: the plug-in attributes,
// the plug-in base class, its settings file and its log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }

        /// <summary>
        /// The version argument is ignored in this stub; BepInEx keeps it as the Version property.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
            GUID = guid; Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string dependencyGuid) { }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected ConfigFile Config { get; }
        protected ManualLogSource Logger { get; }

        protected BaseUnityPlugin()
        {
            BepInPlugin info = GetType().GetCustomAttribute<BepInPlugin>();
            // The loader keeps each plug-in's settings in BepInEx/config/<GUID>.cfg.
            Config = new ConfigFile(Path.Combine("BepInEx", "config", info.GUID + ".cfg"));
            Logger = new ManualLogSource(info.Name);
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        /// <summary>
        /// Setting Value here changes only the value; in BepInEx it also raises SettingChanged and,
        /// by default, saves the file.
        /// </summary>
        public T Value { get; set; }
    }

    /// <summary>
    /// A settings file of [section] headers, "## description" comments and "key = value" lines.
    /// Binding reads a key's value from the file, else takes the default, and writes the file back.
    /// </summary>
    public class ConfigFile
    {
        private readonly string path;
        private readonly Dictionary<(string, string), string> fileValues = new Dictionary<(string, string), string>();
        private readonly List<(string Section, string Key, string Description, Func<string> Text)> bound =
            new List<(string, string, string, Func<string>)>();

        public ConfigFile(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (!line.StartsWith("#") && line.Contains('='))
                {
                    int split = line.IndexOf('=');
                    fileValues[(section, line.Substring(0, split).Trim())] = line.Substring(split + 1).Trim();
                }
            }
        }

        /// <summary>
        /// Binding the same key twice adds a second entry in this stub; BepInEx gives back the
        /// existing one.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            var entry = new ConfigEntry<T> { Value = defaultValue };
            if (fileValues.TryGetValue((section, key), out string text)) entry.Value = (T)Parse(text, typeof(T));
            bound.Add((section, key, description, () => Format(entry.Value)));
            Save();
            return entry;
        }

        private void Save()
        {
            var lines = new List<string>();
            foreach (var group in bound.GroupBy(setting => setting.Section))
            {
                lines.Add($"[{group.Key}]");
                foreach (var setting in group)
                {
                    lines.Add("");
                    lines.Add($"## {setting.Description}");
                    lines.Add($"{setting.Key} = {setting.Text()}");
                }
                lines.Add("");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }

        // Colours are kept as RRGGBBAA hex; strings as they are.
        private static string Format(object value)
        {
            if (!(value is Color color)) return value.ToString();
            return string.Concat(new[] { color.r, color.g, color.b, color.a }
                .Select(channel => ((int)Math.Round(Math.Clamp(channel, 0f, 1f) * 255)).ToString("X2")));
        }

        private static object Parse(string text, Type type)
        {
            // Any type but Color comes back as the raw text, so only string and Color settings
            // work here; BepInEx converts many more types.
            if (type != typeof(Color)) return text;
            float Channel(int index) => Convert.ToByte(text.Substring(index * 2, 2), 16) / 255f;
            return new Color(Channel(0), Channel(1), Channel(2), Channel(3));
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName) { this.sourceName = sourceName; }

        public void LogInfo(object data) => Log("Info", data);

        public void LogError(object data) => Log("Error", data);

        internal void Log(string level, object data) => Console.WriteLine($"[{level}:{sourceName}] {data}");
    }
}
