/*
 * Loads XML from embedded assembly resources or from disk, either as an XmlDocument or as an
 * XmlSerializer-typed object, and writes typed objects back to files. It also walks child-element
 * paths to read attributes. A missing node or attribute yields an empty string, which GetInt turns
 * into 0. Resource reads go through GetTextContent.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    /// <summary>
    /// Contains helper methodes for XML.
    /// Tries to simplify the usage of XmlDocument and XmlNode
    /// </summary>
    public static class XmlHelper
    {
        public static int GetInt(XmlNode node, string attribute)
        {
            var result = 0;
            var attr = GetValue(node, attribute);

            if (string.IsNullOrEmpty(attr))
            {
                return 0;
            }

            // "0x1A" gives 26; a failed parse gives 0, so a missing attribute and "0" read the
            // same.
            if (attr.StartsWith("0x"))
            {
                int.TryParse(attr.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture,
                    out result);
            }
            else
            {
                int.TryParse(attr, out result);
            }

            return result;
        }

        /// <summary>
        /// Gets the node from a subNode path
        /// </summary>
        public static XmlNode GetNode(XmlNode node, params string[] subNodes)
        {
            // Each name selects the first child element with that name; a null start node with a
            // non-empty path throws.
            foreach (var subNode in subNodes)
            {
                node = node[subNode];

                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        /// <summary>
        /// Reads the file as XML document
        /// </summary>
        public static XmlDocument ReadDoc(System.Reflection.Assembly assembly, string filename)
        {
            // Throws when the resource is missing, while the file-path overload below returns null
            // instead.
            if (!GetTextContent(assembly, filename, out var xmlContent))
            {
                throw new Exception("XML-content not valid");
            }

            var doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched during Load.
            doc.XmlResolver = null;
            doc.Load(new StringReader(xmlContent));

            return doc;
        }

        public static XmlDocument ReadDoc(string filepath)
        {
            if (!File.Exists(filepath))
            {
                return null;
            }

            var xmlContent = File.ReadAllText(filepath);
            if (string.IsNullOrEmpty(xmlContent))
            {
                return null;
            }

            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(new StringReader(xmlContent));

            return doc;
        }

        public static bool GetTextContent(System.Reflection.Assembly assembly, string fileName, out string content)
        {
            content = null;

            var names = assembly.GetManifestResourceNames();
            // Manifest names carry a namespace prefix, so matching is by suffix, and the first
            // match in the array wins.
            var resourceName = names.FirstOrDefault(item => item.EndsWith(fileName));
            if (string.IsNullOrEmpty(resourceName))
            {
                return false;
            }

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return false;
                }

                using (var reader = new StreamReader(stream))
                {
                    content = reader.ReadToEnd();
                }
            }

            return true;
        }

        public static void ReadObject<T>(string filePath, out T content, System.Reflection.Assembly assembly = null)
        {
            content = default(T);

            var serializer = new XmlSerializer(typeof(T));

            // With an assembly, filePath is a resource-name suffix; without one, it is a file
            // path.
            if (assembly != null)
            {
                if (!GetTextContent(assembly, filePath, out var xmlContent))
                {
                    throw new InvalidOperationException("Reading from resource (" + filePath + ") failed");
                }

                using (TextReader reader = new StringReader(xmlContent))
                {
                    content = (T)serializer.Deserialize(reader);
                }
            }
            else
            {
                using (var reader = new StreamReader(filePath))
                {
                    content = (T) serializer.Deserialize(reader);
                }
            }
        }

        public static void WriteObject<T>(string filePath, T content)
        {
            var serializer = new XmlSerializer(typeof(T));
            // XmlWriter.Create overwrites an existing file.
            var settings = new XmlWriterSettings { Indent = true };

            using (XmlWriter writer = XmlWriter.Create(filePath, settings))
            {
                serializer.Serialize(writer, content);
            }
        }

        /// <summary>
        /// Gets the node from a subNode path, which is splitted with a slash (formular like file path (C:\file.txt))
        /// </summary>
        public static XmlNode GetNode(XmlNode node, string subNodes)
        {
            // "a/b" walks node["a"]["b"]; any missing step returns null.
            var nodes = subNodes.Split('/');
            foreach (var subNode in nodes)
            {
                node = node[subNode];

                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        /// <summary>
        /// Gets the value from the given attribute
        /// </summary>
        public static string GetValue(XmlNode node, string attribute)
        {
            var attr = node?.Attributes?[attribute];
            return attr?.Value ?? string.Empty;
        }

        /// <summary>
        /// Gets the value from the given subNode with the given attribute
        /// </summary>
        /// <param name="node"></param>
        /// <param name="subNodes">Path of subNodes</param>
        /// <param name="attribute">Name of the attribute</param>
        public static string GetValue(XmlNode node, string subNodes, string attribute)
        {
            return GetValue(GetNode(node, subNodes), attribute);
        }
    }
}
