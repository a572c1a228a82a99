/*
 * Small helpers, usable as extensions or as static calls: colour and vector component setters,
 * ForEach over any sequence, a kf in the server's units (hundredths), and a union of two field dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZalmeNo.Utils
{
    public static class StaticUtils
    {
        public static Color SetA(this Color color, float a) => new Color(color.r, color.g, color.b, a);

        public static Vector3 SetY(this Vector3 vector, float y) => new Vector3(vector.x, y, vector.z);

        public static Vector3 SetZ(this Vector3 vector, float z) => new Vector3(vector.x, vector.y, z);

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }

        public static ulong KfSrv(this float kf) => (ulong) Math.Round(kf * 100);
    }

    public static class DictionaryHelper
    {
        // Fields of the first dictionary win over the same keys in the second.
        public static Dictionary<string, object> UnionDictionaries(Dictionary<string, object> first, Dictionary<string, object> second)
        {
            var union = new Dictionary<string, object>(second ?? new Dictionary<string, object>());
            foreach (var pair in first ?? new Dictionary<string, object>())
                union[pair.Key] = pair.Value;
            return union;
        }
    }

    public struct HSLColor
    {
        public float h;
        public float s;
        public float l;
        public float a;

        public static HSLColor FromRGB(Color color)
        {
            var max = Math.Max(color.r, Math.Max(color.g, color.b));
            var min = Math.Min(color.r, Math.Min(color.g, color.b));
            var result = new HSLColor {l = (max + min) / 2, a = color.a};
            var d = max - min;
            if (d <= 0)
                return result;

            result.s = result.l > 0.5f ? d / (2 - max - min) : d / (max + min);
            if (max == color.r)
                result.h = (color.g - color.b) / d + (color.g < color.b ? 6 : 0);
            else if (max == color.g)
                result.h = (color.b - color.r) / d + 2;
            else
                result.h = (color.r - color.g) / d + 4;
            result.h /= 6;
            return result;
        }
    }
}
