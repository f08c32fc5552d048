// Stand-in for Unity's PlayerPrefs, Random, Debug and AudioListener. PlayerPrefs keep their values
// in memory and write them through to a file when one is given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Keeps the values in this file from now on, starting from what it holds.</summary>
        public static void UseFile(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t', 3)))
                values[f[1]] = f[0] == "i" ? int.Parse(f[2]) : f[0] == "f" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
        }

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            // Every change writes the whole set to the file at once. Unity keeps changes in memory
            // until PlayerPrefs.Save or quitting.
            Save();
        }

        static void Save()
        {
            if (file == null) return;
            File.WriteAllLines(file, values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t"
                + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * (float)(generator.Next() / (double)(int.MaxValue - 1)); }

        /// <summary>The top excluded.</summary>
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }

    public static class Debug
    {
        /// <summary>
        /// Goes to standard error, where Play's Printed capture can read it, instead of Unity's
        /// console and log.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
