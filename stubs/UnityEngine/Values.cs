// Stand-in for the Unity engine: vectors, colours, rectangles, Mathf, Random and ColorUtility.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Min(float a, float b) { return a < b ? a : b; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) { random = new System.Random(seed); }
        /// <summary>An int from min (included) to max (excluded).</summary>
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class ColorUtility
    {
        static readonly Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "red", "FF0000FF" }, { "cyan", "00FFFFFF" }, { "blue", "0000FFFF" }, { "darkblue", "0000A0FF" },
            { "lightblue", "ADD8E6FF" }, { "purple", "800080FF" }, { "yellow", "FFFF00FF" }, { "lime", "00FF00FF" },
            { "fuchsia", "FF00FFFF" }, { "white", "FFFFFFFF" }, { "silver", "C0C0C0FF" }, { "grey", "808080FF" },
            { "black", "000000FF" }, { "orange", "FFA500FF" }, { "brown", "A52A2AFF" }, { "maroon", "800000FF" },
            { "green", "008000FF" }, { "olive", "808000FF" }, { "navy", "000080FF" }, { "teal", "008080FF" },
            { "aqua", "00FFFFFF" }, { "magenta", "FF00FFFF" },
        };

        /// <summary>#RGB, #RGBA, #RRGGBB, #RRGGBBAA or a colour name; otherwise false and the colour is left as it was.</summary>
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            string hex = null;
            if (htmlString != null && htmlString.StartsWith("#")) hex = htmlString.Substring(1);
            else if (htmlString != null) names.TryGetValue(htmlString, out hex);
            if (hex != null && (hex.Length == 3 || hex.Length == 4)) hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), ch => new string(ch, 2)));
            if (hex != null && hex.Length == 6) hex += "FF";
            if (hex == null || hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
            {
                Unsafe.SkipInit(out color);
                return false;
            }
            color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            return true;
        }
    }
}
