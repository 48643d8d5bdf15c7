/*
 * Loads and saves Dataset objects, either plain or zipped, while the wire format is left to
 * subclasses through three abstract hooks. Every load path ends in Deserialize: a file path is
 * opened as a stream, and a zipped file or stream is first unzipped by ZipUtilNative. Save hands
 * the file name straight to Serialize. SaveZipped instead takes an in-memory stream from
 * SerializeToStream and passes it to ZipUtilNative.ZipStream along with the target name.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Serializer
{
    public abstract class DataDefinititionSerializer
    {
        public Dataset Load(string dataDefinitionFile)
        {
            if (dataDefinitionFile == null)
            {
                throw new ArgumentNullException(nameof(dataDefinitionFile));
            }
            // A missing file is rejected up front with a FileNotFoundException that carries no
            // file name.
            if (!File.Exists(dataDefinitionFile))
            {
                throw new FileNotFoundException();
            }

            // The stream is disposed as soon as Deserialize returns, so an implementation must
            // read everything before returning.
            using (FileStream fs = File.OpenRead(dataDefinitionFile))
            {
                return Deserialize(fs);
            }
        }

        protected abstract Dataset Deserialize(Stream dataDefinitionStream);

        protected abstract void Serialize(Dataset dataset, string fileName);

        /// <summary>
        /// Both implementations rewind the returned stream to position 0, so SaveZipped can zip it
        /// from the first byte.
        /// </summary>
        protected abstract Stream SerializeToStream(Dataset dataset);

        public Task<Dataset> LoadFromStreamAsync(Stream stream)
        {
            // Deserialize runs on a thread-pool thread, and the caller must keep the stream open
            // until the task completes.
            return Task.Run(() => Deserialize(stream));
        }

        public async Task<Dataset> LoadFromZippedFileAsync(string zippedDataDefinitionFile)
        {
            if (zippedDataDefinitionFile == null)
            {
                throw new ArgumentNullException(nameof(zippedDataDefinitionFile));
            }
            // Because the await sits inside the using block, the file stays open until the whole
            // load has finished.
            using (var zippedXmlStream = File.OpenRead(zippedDataDefinitionFile))
            {
                return await LoadFromZippedStreamAsync(zippedXmlStream);
            }
        }

        public async Task<Dataset> LoadFromZippedStreamAsync(Stream zippedDataDefinitionStream)
        {
            if (zippedDataDefinitionStream == null)
            {
                throw new ArgumentNullException(nameof(zippedDataDefinitionStream));
            }
            // Only the unzipped stream is disposed here; the zipped input stays owned by the
            // caller.
            using (var unZippedStream = await ZipUtilNative.UnZipStreamAsync(zippedDataDefinitionStream))
            {
                return Deserialize(unZippedStream);
            }
        }

        public void SaveZipped(Dataset dataDefinition, string fileName)
        {
            if (dataDefinition == null)
            {
                throw new ArgumentNullException(nameof(dataDefinition));
            }
            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }
            ZipUtilNative.ZipStream(SerializeToStream(dataDefinition), fileName);
        }

        public void Save(Dataset dataDefinition, string fileName)
        {
            if (dataDefinition == null)
            {
                throw new ArgumentNullException(nameof(dataDefinition));
            }
            if (fileName == null)
            {
                throw new ArgumentNullException(nameof(fileName));
            }

            Serialize(dataDefinition, fileName);
        }
    }
}
