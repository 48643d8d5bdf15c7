/*
 * Implements the dataset serializer with protobuf-net, using the ProtoMember numbers declared on
 * Dataset and its parts; instances are created only through MakeInstance.
 */
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Serializer
{
    public class DataDefinititionSerializerProtobuf : DataDefinititionSerializer
    {
        private DataDefinititionSerializerProtobuf()
        {
        }

        public static DataDefinititionSerializer MakeInstance()
        {
            return new DataDefinititionSerializerProtobuf();
        }

        protected override Dataset Deserialize(Stream dataDefinitionStream)
        {
            return ProtoBuf.Serializer.Deserialize<Dataset>(dataDefinitionStream);
        }

        /// <summary>
        /// File.Create overwrites any existing file of that name.
        /// </summary>
        protected override void Serialize(Dataset dataset, string fileName)
        {
            // Create the Protobuf file.
            using (FileStream fileStream = File.Create(fileName))
            {
                ProtoBuf.Serializer.Serialize(fileStream, dataset);

                fileStream.Flush();
            }
        }

        protected override Stream SerializeToStream(Dataset dataset)
        {
            var memoryStream = new MemoryStream();

            ProtoBuf.Serializer.Serialize(memoryStream, dataset);

            // Rewinds the stream so that a reader starts at the first written byte rather than at
            // the end.
            memoryStream.Seek(0, SeekOrigin.Begin);

            return memoryStream;
        }
    }
}
