using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public class XmlHelper
    {
        /// <summary>
        /// Serializes an object.
        /// </summary>
        /// <typeparam name="T">The type to serialize</typeparam>
        /// <param name="serializableObject">serializable object</param>
        /// <param name="fileName">File to serialize to.</param>
        public static void SerializeObject<T>(T serializableObject, string fileName)
        {
            // Null is rejected because the runtime type is needed to build the serializer.
            if (serializableObject == null)
            {
                throw new ArgumentNullException(nameof(serializableObject));
            }

            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            // The output passes through an XmlDocument, so XmlDocument.Save writes the file and
            // replaces any existing one.
            var xmlDocument = new XmlDocument();
            // The runtime type is used, so a derived instance serializes with its own members. The
            // stream overloads use typeof(T) instead.
            var serializer = new XmlSerializer(serializableObject.GetType());
            using (var stream = new MemoryStream())
            {
                // Serialize the file into the memory stream
                serializer.Serialize(stream, serializableObject);
                // Reset the position to the beginning of the stream
                stream.Position = 0;
                // Load the document from the memory stream
                xmlDocument.Load(stream);
                // Save the document to the file
                xmlDocument.Save(fileName);
                // Close the memory stream
                stream.Close();
            }
        }

        /// <summary>
        /// Serializes an object.
        /// </summary>
        /// <typeparam name="T">The type to serialize</typeparam>
        /// <param name="serializableObject">serializable object</param>
        /// <returns>Stream with serialized object</returns>
        public static Stream SerializeObject<T>(T serializableObject)
        {
            // The caller owns the returned stream and disposes it. It is positioned at 0, ready to
            // read.
            if (serializableObject == null)
            {
                throw new ArgumentNullException(nameof(serializableObject));
            }

            // With typeof(T), a derived instance passed as its base type throws unless that type
            // is made known to XmlSerializer, for example with XmlInclude.
            var serializer = new XmlSerializer(typeof(T));
            var stream = new MemoryStream();
            serializer.Serialize(stream, serializableObject);
            stream.Position = 0;

            return stream;
        }

        /// <summary>
        /// Serializes an object.
        /// </summary>
        /// <typeparam name="T">The type to serialize</typeparam>
        /// <param name="serializableObject">serializable object</param>
        /// <param name="stream">Stream for the object to serialize</param>
        public static void SerializeObject<T>(T serializableObject, Stream stream)
        {
            if (serializableObject == null)
            {
                throw new ArgumentNullException(nameof(serializableObject));
            }

            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            var serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(stream, serializableObject);
            // The stream must be seekable. Writing starts at its current position, but afterwards
            // it is rewound to 0, not to where writing began.
            stream.Position = 0;
        }

        /// <summary>
        /// Deserializes an xml file into an object
        /// </summary>
        /// <param name="fileName">xml file to deserialize.</param>
        /// <returns>Object</returns>
        public static T DeserializeObject<T>(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            // With a null resolver, external resources referenced by the document are not fetched.
            var xmlDocument = new XmlDocument { XmlResolver = null };
            xmlDocument.Load(fileName);

            T returnObject;

            // The loaded document's OuterXml is deserialized, so whitespace dropped by XmlDocument
            // on load never reaches the serializer.
            using (var stringReader = new StringReader(xmlDocument.OuterXml))
            {
                var serializer = new XmlSerializer(typeof(T));
                using (XmlReader xmlTextReader = new XmlTextReader(stringReader) { XmlResolver = null })
                {
                    returnObject = (T)serializer.Deserialize(xmlTextReader);
                    xmlTextReader.Close();
                }

                stringReader.Close();
            }

            return returnObject;
        }

        /// <summary>
        /// Deserializes a stream into an object
        /// </summary>
        /// <param name="stream">stream to deserialize.</param>
        /// <returns>Object</returns>
        public static T DeserializeObject<T>(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            // The stream must be seekable. Reading always starts at 0, whatever the current
            // position is.
            stream.Position = 0;
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }

        public static string Serialize<T>(T serializableObject)
        {
            using (var stringWriter = new StringWriter())
            {
                var serializer = new XmlSerializer(typeof(T));
                // StringWriter is UTF-16, so the XML declaration names utf-16 as its encoding.
                serializer.Serialize(stringWriter, serializableObject);

                return stringWriter.ToString();
            }
        }

        public static T Deserialize<T>(string xmlString, bool disableXmlNormalization = false)
        {
            T returnObject;

            // With normalization off, line breaks such as CR LF inside text reach the object as
            // written. The other branch lets the serializer normalize them.
            if (disableXmlNormalization)
            {
                using (var stringReader = new StringReader(xmlString))
                {
                    var xmlTextReader = new XmlTextReader(stringReader) { Normalization = false, XmlResolver = null };

                    var serializer = new XmlSerializer(typeof(T));
                    returnObject = (T)serializer.Deserialize(xmlTextReader);
                }
            }
            else
            {
                using (var stringReader = new StringReader(xmlString))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    returnObject = (T)serializer.Deserialize(stringReader);
                }
            }

            return returnObject;
        }
    }
}
