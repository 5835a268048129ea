// Stand-in for UnityEngine (headless): PlayerPrefs kept in one JSON file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
namespace UnityEngine
{
    public partial class PlayerPrefs
    {
        static Dictionary<string, string[]> s_Data;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, string[]> Data
        {
            get
            {
                if (s_Data != null) return s_Data;
                try { s_Data = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, string[]>>(File.ReadAllText(FilePath)) : null; }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs file unreadable: " + e.Message); }
                return s_Data ??= new Dictionary<string, string[]>();
            }
        }
        internal static void ResetAll() => s_Data = null;
        /// <summary>
        /// Every set writes the whole file at once here; Unity keeps changes in memory and writes
        /// them only on Save or on quitting.
        /// </summary>
        static void Set(string key, string type, string value) { Data[key] = new[] { type, value }; Save(); }
        static string Get(string key, string type) => Data.TryGetValue(key, out var v) && v.Length == 2 && v[0] == type ? v[1] : null;
        public static void SetInt(string key, int value) => Set(key, "i", value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, "f", value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "s", value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => Get(key, "i") is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, "f") is string s ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, "s") ?? defaultValue;
        public static bool HasKey(string key) => Data.ContainsKey(key);
        public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static void Save()
        {
            try { File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data, Formatting.Indented)); }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs not saved: " + e.Message); }
        }
    }
}
