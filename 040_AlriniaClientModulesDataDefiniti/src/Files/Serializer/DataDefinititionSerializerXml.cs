/*
 * Implements the dataset serializer with XmlSerializer, driven by the Xml attributes on Dataset
 * and the types it contains. A new serializer is built for every call, and instances are created
 * only through MakeInstance.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Serializer
{
    public class DataDefinititionSerializerXml : DataDefinititionSerializer
    {
        private DataDefinititionSerializerXml()
        {
        }

        public static DataDefinititionSerializer MakeInstance()
        {
            return new DataDefinititionSerializerXml();
        }

        protected override Dataset Deserialize(Stream dataDefinitionStream)
        {
            var x = new XmlSerializer(typeof(Dataset));

            // With DTDs prohibited and no resolver, a document that contains a DOCTYPE fails with
            // an XmlException, and no external resources are fetched.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = XmlReader.Create(dataDefinitionStream, settings))
            {
                return (Dataset) x.Deserialize(reader);
            }
        }

        protected override void Serialize(Dataset dataset, string fileName)
        { 
            // Create the XML file.
            using (FileStream fileStream = File.Create(fileName))
            {
                var x = new XmlSerializer(typeof(Dataset));

                x.Serialize(fileStream, dataset);

                fileStream.Flush();
            }
        }

        protected override Stream SerializeToStream(Dataset dataset)
        {
            var memoryStream = new MemoryStream();

            var x = new XmlSerializer(typeof(Dataset));

            // After serializing, the position sits at the end of the stream, so it is rewound
            // before being returned.
            x.Serialize(memoryStream, dataset);
            
            memoryStream.Seek(0, SeekOrigin.Begin);

            return memoryStream;
        }
    }
}
