// Stand-in for the Unity engine: Resources read from the Resources folder beside the build, the assets
// they give (TextAsset, Sprite, Texture2D, AudioClip, prefabs), PlayerPrefs in a JSON file, and Debug.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The folder the assets are read from: "Resources" beside the build unless the host says otherwise.</summary>
        public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path)
        {
            return Load<TextAsset>(path) ?? Load<Sprite>(path) ?? Load<AudioClip>(path) ?? (Object)Load<GameObject>(path);
        }

        // Unity gives the same asset for the same file each time it is loaded.
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(Folder, path);
            string name = Path.GetFileName(path);
            if (loaded.TryGetValue((file, typeof(T)), out Object cached)) return (T)cached;
            object asset = null;
            if (typeof(T) == typeof(TextAsset))
            {
                string found = new[] { ".json", ".txt", ".bytes" }.Select(e => file + e).FirstOrDefault(File.Exists);
                if (found != null) asset = new TextAsset(File.ReadAllText(found)) { name = name };
            }
            else if (typeof(T) == typeof(Sprite))
            {
                if (File.Exists(file + ".png")) asset = LoadSprite(file + ".png");
            }
            else if (typeof(T) == typeof(AudioClip))
            {
                // The clip carries only a name and no sound data, whereas Unity's loaded clip
                // holds the audio.
                if (new[] { ".wav", ".ogg", ".mp3" }.Any(e => File.Exists(file + e))) asset = new AudioClip { name = name };
            }
            else if (typeof(T) == typeof(GameObject))
            {
                if (Host.prefabs.TryGetValue(path, out Func<GameObject> build))
                    asset = new GameObject(name, false) { prefabBuilder = build };
                else if (File.Exists(file + ".prefab"))
                    asset = new GameObject(name, false) { prefabBuilder = () => new GameObject(name) };
            }
            if (asset != null && typeof(T) != typeof(GameObject)) loaded[(file, typeof(T))] = (Object)asset;
            return (T)asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Folder, path);
            // Only sprites are found here and any other type gives an empty array, while Unity's
            // LoadAll returns assets of any type.
            if (typeof(T) != typeof(Sprite) || !Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder, "*.png").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal)
                .Select(f => Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)))).ToArray();
        }

        static Sprite LoadSprite(string file)
        {
            Texture2D texture = new Texture2D(0, 0);
            texture.LoadImage(File.ReadAllBytes(file));
            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100);
            sprite.name = Path.GetFileNameWithoutExtension(file);
            return sprite;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Reads a PNG's size from its header; false for anything else.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only a PNG's width and height are read from its header and no pixels are kept; Unity
            // also decodes JPG and fills the texture.
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            if (data == null || data.Length < 24 || !data.Take(8).SequenceEqual(signature)) return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            // The stub's sprite keeps only the rect; the texture, pivot and pixels per unit are
            // dropped, unlike Unity's Sprite.Create, which keeps them.
            return new Sprite { rect = rect, name = "" };
        }
    }

    public class AudioClip : Object { }

    public static class PlayerPrefs
    {
        static string path = "PlayerPrefs.json";
        static Dictionary<string, JsonElement> values;

        /// <summary>The file the preferences are kept in; the host and the tests may point it elsewhere.</summary>
        public static string Path
        {
            get { return path; }
            set { path = value; values = null; }
        }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
                return values;
            }
        }

        static void Set(string key, object value)
        {
            JsonElement element = JsonSerializer.SerializeToElement(value);
            if (Values.TryGetValue(key, out JsonElement old) && old.GetRawText() == element.GetRawText()) return;
            Values[key] = element;
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        /// <summary>Nothing left to write: each Set has already written the file.</summary>
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Write(message?.ToString()); }
        public static void LogWarning(object message) { Write("Warning: " + message); }
        public static void LogError(object message) { Write("Error: " + message); }

        static void Write(string line)
        {
            lock (Host.Logs) Host.Logs.Add(line);   // scripts' threads (the socket client) log too
            Console.WriteLine(line);
        }
    }
}
