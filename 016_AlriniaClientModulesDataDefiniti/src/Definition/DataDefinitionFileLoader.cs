/*
 * Deserializes a data definition XML document into an XmlRoot, either from a stream that an
 * IDataDefinitionStreamProvider supplies for a version or from a file path. The blocking
 * Deserialize call runs on a thread pool task. The extension methods then flatten the parsed menu
 * tree into one list of parameters by walking folders recursively.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    public static class DataDefinitionFileLoader
    {
        public static async Task<XmlRoot> LoadFileAsync(IDataDefinitionStreamProvider provider, string version, string cachePath = null)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(XmlRoot));

            var fileStream = await provider.GetStreamAsync(version, cachePath);

            try
            {
                // The stream is disposed in the finally block only after the awaited task
                // completes, so deserialization never reads a closed stream.
                return await Task.Run(() => (XmlRoot)serializer.Deserialize(fileStream));
            }
            finally
            {
                fileStream?.Dispose();
                fileStream = null;
                serializer = null;
            }
        }

        public static async Task<XmlRoot> LoadFileAsync(string fileName)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(XmlRoot));
            var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

            try
            {
                return await Task.Run(() => (XmlRoot)serializer.Deserialize(fileStream));
            }
            finally
            {
                fileStream?.Dispose();
                serializer = null;
            }
        }

        public static ICollection<Parameter> GetAllParameters(this XmlRoot root)
        {
            var list = new List<Parameter>();
            // Parameters come out depth-first: each top-level folder's own Params first, then
            // those of its subfolders.
            foreach (var folder in root.MenuTree.Folders)
            {
                list.AddRange(folder.GetAllParameters());
            }
            return list;
        }


        /// <summary>
        /// Returns a new list, so callers can modify it without changing the folder.
        /// </summary>
        public static ICollection<Parameter> GetAllParameters(this Folder folder)
        {
            var parameters = new List<Parameter>();
            if (folder.Params.Count > 0)
            {
                parameters.AddRange(folder.Params);
            }
            if (folder.Folders.Count > 0)
            {
                // Each nesting level adds one recursive call.
                folder.Folders.ForEach(x => parameters.AddRange(x.GetAllParameters()));
            }
            return parameters;
        }
    }
}
