// Stand-in for the BepInEx 6 (IL2CPP) loader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute
    {
        public string Name => name;
    }

    public class BepInProcess(string processName) : Attribute;

    public static class Paths
    {
        /// <summary>
        /// Settable and relative to the working directory, unlike BepInEx, which sets this path
        /// under the game folder.
        /// </summary>
        public static string ConfigPath = Path.Combine("BepInEx", "config");
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogDebug(object data)
        {
            Console.WriteLine("[Debug: " + sourceName + "] " + data);
        }

        public void LogWarning(object data)
        {
            Console.WriteLine("[Warning: " + sourceName + "] " + data);
        }
    }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        /// <summary>
        /// A new source on each read; BepInEx creates one in the constructor.
        /// </summary>
        public ManualLogSource Log => new(GetType().GetCustomAttribute<BepInPlugin>().Name);

        public abstract void Load();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        /// <summary>
        /// Setting this neither saves nor raises a change event, unlike BepInEx.
        /// </summary>
        public T Value;
    }

    public class ConfigFile
    {
        private readonly string path;
        private readonly List<string> lines;

        public ConfigFile(string path, bool saveOnInit)
        {
            this.path = path;
            lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : [];
            if (saveOnInit)
            {
                Save();
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            int start = lines.IndexOf("[" + section + "]") + 1;
            if (start == 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count;
            }
            IEnumerable<string> body = lines.Skip(start).TakeWhile(l => !l.StartsWith('['));
            string value = body.Select(l => l.Split('=', 2, StringSplitOptions.TrimEntries)).FirstOrDefault(p => p[0] == key)?[1];
            if (value == null)
            {
                value = Convert.ToString(defaultValue, CultureInfo.InvariantCulture);
                lines.InsertRange(start + body.Count(), ["## " + description, key + " = " + value, ""]);
                Save();
            }
            return new ConfigEntry<T> { Value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) };
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
        }
    }
}
