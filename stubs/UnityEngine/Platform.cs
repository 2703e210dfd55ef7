// Stand-in for the Unity engine, not the engine: input, time, saved preferences, sound volume, logging and the platform.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    // The host sets what the finger, the mouse and the keys do during a frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static int touchCount;
        public static KeyCode keyReleased;

        public static bool GetKeyUp(KeyCode key) => key != KeyCode.None && key == keyReleased;
    }

    public static class Time
    {
        // A fixed step per frame.
        public static float deltaTime => 1f / 60f;
    }

    // Kept in memory; once the host names a file (Load), written there on each Set, one key=value a line.
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
        static string path;

        public static void Load(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file))
                return;
            foreach (var line in File.ReadAllLines(file).Where(l => l.Contains('=')))
                values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        }

        // Every key as key=value, sorted by key.
        public static IEnumerable<string> Lines() => values.Select(p => p.Key + "=" + p.Value);

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : defaultValue;

        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetString(string key, string value)
        {
            values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Save()
        {
            if (path != null)
                File.WriteAllLines(path, Lines());
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    }
}
