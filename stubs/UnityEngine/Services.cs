// Stand-in for the Unity engine's services: PlayerPrefs, Application, SystemInfo, QualitySettings, Debug
// and the inspector attributes. Not Unity's code; the device values come from the Device stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // Kept in memory; where the host names a file, read from it at the start and written back by Save.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object v) && v is float f ? f : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                    continue;
                if (parts[1] == "int")
                    values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else if (parts[1] == "float")
                    values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                else
                    values[parts[0]] = parts[2];
            }
        }

        public static void Save()
        {
            if (file == null)
                return;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in values)
            {
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                text.Append(kv.Key).Append('\t').Append(type).Append('\t')
                    .Append(Convert.ToString(kv.Value, CultureInfo.InvariantCulture)).Append('\n');
            }
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return Device.platform; }
        }

        public static NetworkReachability internetReachability
        {
            get { return Device.network; }
        }

        public static void OpenURL(string url)
        {
            PlayerLoop.Trace("open: " + url);
        }

        public static void Quit()
        {
            PlayerLoop.Trace("quit");
            PlayerLoop.QuitRequested = true;
        }
    }

    public static class SystemInfo
    {
        // The device's memory in MB.
        public static int systemMemorySize
        {
            get { return Device.memorySize; }
        }
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // A null message leaves nothing after the prefix here, while Unity logs the word Null.
            PlayerLoop.Trace("log: " + message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// Drops the text; Unity's HeaderAttribute keeps it in its header field for the inspector
        /// to show.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
