// Stands in for Unity's engine: Debug, Application, PlayerPrefs, Input, the inspector attributes,
// and the rendering objects (Sprite, Material, Light), which only hold their values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Prints each message on a line: Log as is, errors with a prefix.</summary>
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(Text(message)); }
        public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }

        /// <summary>"Exception: Type: message" and the first lines of the stack.</summary>
        public static void LogException(Exception exception) { Console.WriteLine(Describe(exception)); }

        public static string Describe(Exception e)
        {
            var lines = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Take(4);
            return "Exception: " + e.GetType().Name + ": " + e.Message + string.Concat(lines.Select(l => "\n  " + l));
        }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
    }

    public static class Application
    {
        static string s_PersistentDataPath;

        /// <summary>The host sets it from its --data folder.</summary>
        public static string persistentDataPath
        {
            get { return s_PersistentDataPath ?? Path.Combine(Path.GetTempPath(), identifier); }
            set { s_PersistentDataPath = value; }
        }

        /// <summary>Unity's default for a project whose identifier was never set.</summary>
        public static string identifier => "com.Company.ProductName";

        /// <summary>Asks the host to stop after the current command.</summary>
        public static void Quit() { EngineLoop.QuitRequested = true; }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    /// <summary>Kept in the file PlayerPrefs.txt in persistentDataPath, written at every change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> s_Values;
        static string s_File;

        static Dictionary<string, int> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_Values == null || s_File != file)
                {
                    s_File = file;
                    s_Values = new Dictionary<string, int>();
                    if (File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int tab = line.LastIndexOf('\t');
                            if (tab > 0) s_Values[line.Substring(0, tab)] = int.Parse(line.Substring(tab + 1), CultureInfo.InvariantCulture);
                        }
                }
                return s_Values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save()
        {
            Dictionary<string, int> values = Values;
            Directory.CreateDirectory(Path.GetDirectoryName(s_File));
            File.WriteAllLines(s_File, values.Select(p => p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>No touch screen here: the host sets the device's tilt (acceleration).</summary>
    public static class Input
    {
        public static Vector3 acceleration { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public sealed class Sprite : Object { }

    /// <summary>Holds the values set on it.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public Vector2 mainTextureOffset { get; set; }

        public void SetFloat(string name, float value) { m_Floats[name] = value; }
    }

    public sealed class Light : Behaviour
    {
        public float intensity = 1f;
    }
}
