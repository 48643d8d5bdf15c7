/*
 * Saves objects as indented JSON files and loads them back from files or streams through
 * Newtonsoft.Json.
 */
using System.IO;
using Newtonsoft.Json;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class JsonHelper
    {
        public static void SerializeObject<T>(T obj, string fileName, JsonSerializerSettings settings = null)
        {
            var json = JsonConvert.SerializeObject(obj, Formatting.Indented, settings ?? new JsonSerializerSettings());
            File.WriteAllText(fileName, json);
        }

        public static T DeserializeObject<T>(string fileName, JsonSerializerSettings settings = null)
        {
            // A missing file returns default(T), which is null for reference types, instead of
            // throwing.
            if (!File.Exists(fileName))
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(File.ReadAllText(fileName), settings);
        }

        public static T DeserializeObject<T>(Stream stream, JsonSerializerSettings settings = null)
        {
            // The stream is rewound first, so it must be seekable; the StreamReader is not
            // disposed, which leaves the stream open for the caller.
            stream.Position = 0;
            return JsonConvert.DeserializeObject<T>(new StreamReader(stream).ReadToEnd(), settings);
        }
    }
}
