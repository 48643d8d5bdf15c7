using Newtonsoft.Json;

namespace Alrinia.FX.App.CDT2.Ui.Common.Helper
{
    /// <summary>
    ///     Extension for objects to clone object using JsonConvert
    /// </summary>
    public static class CloningExtension
    {
        /// <summary>
        /// Perform a deep Copy of the object, using Json as a serialization method. NOTE: Private members are not cloned using this method.
        /// </summary>
        /// <typeparam name="T">The type of object being copied.</typeparam>
        /// <param name="source">The object instance to copy.</param>
        /// <returns>The copied object.</returns>
        public static T Clone<T>(this T source)
        {
            // Null input gives default(T) without any serialization.
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            // initialize inner objects individually
            // for example in default constructor some list property initialized with some values,
            // but in 'source' these items are cleaned -
            // without ObjectCreationHandling.Replace default constructor values will be added to result
            var deserializeSettings = new JsonSerializerSettings {ObjectCreationHandling = ObjectCreationHandling.Replace};

            // Only what Json.NET serializes is copied; reference loops are cut and not rebuilt, so
            // the graph may differ from the source.
            return JsonConvert.DeserializeObject<T>(
                (JsonConvert.SerializeObject(source, new JsonSerializerSettings()
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                })), deserializeSettings);
        }
    }
}
