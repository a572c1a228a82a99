// Stand-in for Unity's application services (not the engine): paths, prefs, log, screen and system info, JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        WindowsEditor,
        LinuxPlayer,
        LinuxEditor,
        LinuxServer,
        EmbeddedLinuxArm64,
        EmbeddedLinuxArm32,
        EmbeddedLinuxX64,
        EmbeddedLinuxX86
    }

    public class Application
    {
        static string Folder(params string[] parts) => Directory.CreateDirectory(Path.Combine(new[] { Host.DataFolder }.Concat(parts).ToArray())).FullName;

        // The player's data folder sits two levels below the launcher folder (Host.DataFolder), as on a cabinet.
        public static string dataPath => Folder("game", "Game_Data");
        public static string persistentDataPath => Folder("persistent");
        /// <summary>
        /// Fixed to LinuxPlayer whatever the host system is; Unity reports the platform the player
        /// actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Only sets Host.QuitRequested; in Unity the call itself closes the player.
        /// </summary>
        public static void Quit() => Host.QuitRequested = true;
    }

    public class PlayerPrefs
    {
        static Dictionary<string, object> _values;

        static string File => Path.Combine(Host.DataFolder, "playerprefs.txt");

        /// <summary>
        /// Read once from playerprefs.txt on first use, one tab-separated line per key; lines
        /// without exactly three fields are dropped.
        /// </summary>
        static Dictionary<string, object> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = new Dictionary<string, object>();
                    if (System.IO.File.Exists(File))
                    {
                        foreach (var parts in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                        {
                            var value = Uri.UnescapeDataString(parts[2]);
                            _values[Uri.UnescapeDataString(parts[0])] = parts[1] == "int" ? int.Parse(value, CultureInfo.InvariantCulture) : value;
                        }
                    }
                }
                return _values;
            }
        }

        internal static void Clear() => _values = null;

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;

        /// <summary>
        /// Values reach disk only when this is called; Unity also writes them when the application
        /// quits.
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(Host.DataFolder);
            System.IO.File.WriteAllLines(File, Values.Select(p => string.Join("\t", Uri.EscapeDataString(p.Key),
                p.Value is int ? "int" : "string", Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture)))));
        }
    }

    public class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public sealed class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        // The modes a 1920x1080 display offers, smallest first, as Unity lists them.
        public static Resolution[] resolutions => new[] { (1024, 768), (1280, 720), (1280, 1024), (1366, 768), (1600, 900), (1920, 1080) }
            .Select(m => new Resolution { width = m.Item1, height = m.Item2 }).ToArray();

        /// <summary>
        /// Takes effect at once here; Unity applies the change when the frame ends, so width and
        /// height still read the old values until then.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public sealed class QualitySettings
    {
        static int _level = 2;

        /// <summary>
        /// Three fixed levels, starting at High (2); Unity takes the names and the default from the
        /// project's quality settings.
        /// </summary>
        public static string[] names => new[] { "Low", "Medium", "High" };
        public static int vSyncCount { get; set; }
        public static int GetQualityLevel() => _level;
        public static void SetQualityLevel(int index) => _level = Math.Clamp(index, 0, names.Length - 1);
    }

    public sealed class SystemInfo
    {
        public static string operatingSystem => RuntimeInformation.OSDescription;
        /// <summary>
        /// Derived from the GC's available-memory figure, which a container limit can lower,
        /// whereas Unity reports the machine's physical memory; both are in megabytes (8589934592
        /// bytes gives 8192).
        /// </summary>
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));

        public static string processorType
        {
            get
            {
                // Without a model name line in /proc/cpuinfo, this falls back to the architecture
                // name, such as Arm64, where Unity gives a processor name.
                var line = System.IO.File.Exists("/proc/cpuinfo") ? System.IO.File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name")) : null;
                return line?.Substring(line.IndexOf(':') + 1).Trim() ?? RuntimeInformation.ProcessArchitecture.ToString();
            }
        }
    }

    public class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    // Unity's JsonUtility: public and [SerializeField] fields of [Serializable] types; no properties, no dictionaries.
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            var sb = new StringBuilder();
            Write(sb, obj, obj.GetType());
            return sb.ToString();
        }

        public static T FromJson<T>(string json)
        {
            using var doc = JsonDocument.Parse(json);
            return (T)Read(doc.RootElement, typeof(T));
        }

        static IEnumerable<FieldInfo> Fields(Type t) =>
            t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Supported(f.FieldType));

        static Type Element(Type t) => t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        static bool Supported(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || Element(t) is Type e && Element(e) == null && Supported(e) || t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && t.Namespace?.StartsWith("System") != true;

        static void Write(StringBuilder sb, object value, Type type)
        {
            switch (value)
            {
                case string s:
                    sb.Append(JsonSerializer.Serialize(s));
                    return;
                case bool b:
                    sb.Append(b ? "true" : "false");
                    return;
                case Enum _:
                    sb.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture));
                    return;
                case float f:
                    sb.Append(f.ToString("R", CultureInfo.InvariantCulture));
                    return;
                case double d:
                    sb.Append(d.ToString("R", CultureInfo.InvariantCulture));
                    return;
                case IConvertible c when type.IsPrimitive:
                    sb.Append(c.ToString(CultureInfo.InvariantCulture));
                    return;
            }
            if (Element(type) is Type element)
            {
                sb.Append('[');
                var first = true;
                foreach (var item in (IEnumerable)value ?? Array.Empty<object>())
                {
                    sb.Append(first ? "" : ",");
                    first = false;
                    Write(sb, item, element);
                }
                sb.Append(']');
                return;
            }
            if (type == typeof(string))
            {
                sb.Append("\"\"");
                return;
            }
            value ??= Activator.CreateInstance(type, true);
            sb.Append('{');
            var firstField = true;
            foreach (var f in Fields(type))
            {
                sb.Append(firstField ? "" : ",").Append(JsonSerializer.Serialize(f.Name)).Append(':');
                firstField = false;
                Write(sb, f.GetValue(value), f.FieldType);
            }
            sb.Append('}');
        }

        static object Read(JsonElement e, Type type)
        {
            if (type == typeof(string))
            {
                return e.ValueKind == JsonValueKind.String ? e.GetString() : e.ValueKind == JsonValueKind.Null ? null : e.GetRawText();
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, e.GetInt64());
            }
            if (type == typeof(bool))
            {
                return e.ValueKind == JsonValueKind.True;
            }
            if (type == typeof(float) || type == typeof(double))
            {
                return Convert.ChangeType(e.GetDouble(), type, CultureInfo.InvariantCulture);
            }
            if (type.IsPrimitive)
            {
                return Convert.ChangeType(e.GetDecimal(), type, CultureInfo.InvariantCulture);
            }
            if (Element(type) is Type element)
            {
                var items = e.ValueKind == JsonValueKind.Array ? e.EnumerateArray().Select(i => Read(i, element)).ToList() : new List<object>();
                var array = Array.CreateInstance(element, items.Count);
                for (var i = 0; i < items.Count; i++)
                {
                    array.SetValue(items[i], i);
                }
                return type.IsArray ? array : Activator.CreateInstance(type, array);
            }
            var obj = Activator.CreateInstance(type, true);
            if (e.ValueKind == JsonValueKind.Object)
            {
                foreach (var f in Fields(type))
                {
                    if (e.TryGetProperty(f.Name, out var v))
                    {
                        f.SetValue(obj, Read(v, f.FieldType));
                    }
                }
            }
            return obj;
        }
    }
}
