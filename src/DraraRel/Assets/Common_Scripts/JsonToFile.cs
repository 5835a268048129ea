using System;
using System.IO;
using Newtonsoft.Json;

namespace DraraRel.Assets.Common_Scripts
{
    /// <summary>
    /// Save files as JSON text.
    /// </summary>
    public static class JsonToFile
    {
        public static string ToJson(object data)
        {
            return JsonConvert.SerializeObject(data, Formatting.Indented);
        }

        public static void WriteToFile(string path, string json)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
        }

        /// <summary>
        /// With no file at path, a new T (its defaults) is returned.
        /// </summary>
        public static T ReadFromFile<T>(string path)
        {
            if (!File.Exists(path))
                return Activator.CreateInstance<T>();
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        public static bool SaveExists(this string path)
        {
            return File.Exists(path);
        }
    }
}
