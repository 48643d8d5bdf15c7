/*
 * Packs a snapshot into a zip archive built in memory and writes it to disk. WriteAsync checks its
 * input and then works on a thread-pool task. There it builds an XML dataset from the parameter
 * and process-data objects, if any, and collects the binary files. It passes both to
 * WriteAllDataToFileSeven, which writes one .cdf entry plus one entry per binary file. That method
 * then settles the target path and copies the archive bytes over the file's old content.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Snapshot
{
    public class SnapshotFileWriter
    {
        /// <summary>
        /// Null when the parameterless constructor is used; the dataset's Description is then null.
        /// </summary>
        private readonly SnapshotAppDescription _snapshotDescription;

        public SnapshotFileWriter() { }
        public SnapshotFileWriter(SnapshotAppDescription snapshotDescription)
        {
            _snapshotDescription = snapshotDescription ?? throw new ArgumentNullException(nameof(snapshotDescription));
        }

        /// <summary>
        /// Returns the path actually written, which includes a generated file name when path names
        /// only a directory.
        /// </summary>
        public async Task<string> WriteAsync(SnapshotFile snapshotFile, string path)
        {
            if (snapshotFile == null)
                throw new ArgumentNullException(nameof(snapshotFile));
            if (snapshotFile.IsEmpty())
                throw new InvalidOperationException("An empty snapshot cannot be saved");

            return await Task.Run(() =>
            {
                // Stays null when DataObjects is null. The archive then has no .cdf entry, and a
                // directory-only path makes CreateSnapshotFileName throw.
                FileDatasetRenlanix dataSet = null;
                if (snapshotFile.DataObjects != null)
                {
                    dataSet = new FileDatasetRenlanix
                    {
                        Version = snapshotFile.DataDefinitionVersion,
                        Timestamp = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),

                        Name = snapshotFile.ProjectName,
                        Description = _snapshotDescription?.ToString(),

                        DeviceId = snapshotFile.OrderNumber,
                        DeviceName = snapshotFile.DeviceName,
                        DeviceType = snapshotFile.DeviceType,
                        DeviceTypeSpecified = true,

                        Parameter = CreatePersistentParameterList(snapshotFile.DataObjects, DataObjectType.Parameter),
                        ProcData = CreatePersistentParameterList(snapshotFile.DataObjects, DataObjectType.ProcessData),
                    };
                }

                var binaryFiles = new List<BinaryDeviceFile>();
                // The files go into a new list, so later additions never touch the snapshot's own
                // collection.
                if (snapshotFile.SnapshotDataFiles != null && snapshotFile.SnapshotDataFiles.Count > 0)
                    binaryFiles.AddRange(snapshotFile.SnapshotDataFiles);

                var filePath = WriteAllDataToFileSeven(dataSet, path, snapshotFile.SerialNumber, binaryFiles);
                return filePath;
            });
        }

        private List<FileDataObjectValueRenlanix> CreatePersistentParameterList(
            IEnumerable<DataObject> snapshotFileDataObjects, DataObjectType dataObjectType)
        {
            // Keeps only objects of the requested type whose string value passes IsValueNotEmpty.
            // GetValueAsString is called twice per kept object, once to filter and once to store.
            return snapshotFileDataObjects.Where(
                x => x.DataObjectType == dataObjectType 
                && IsValueNotEmpty(x.ValueAbstract.GetValueAsString(), dataObjectType))
                .Select(
                    x => new FileDataObjectValueRenlanix
                    {
                        Id = x.ID,
                        Value = x.ValueAbstract.GetValueAsString(),
                        Status = x.ReadStatusByte 
                    }).ToList();
        }

        private static bool IsValueNotEmpty(string value, DataObjectType dataObjectType)
        {
            // For example, a Parameter with value "" is kept but one with null is dropped. A
            // ProcessData value of "" or null is dropped.
            return dataObjectType == DataObjectType.Parameter ? value != null : !string.IsNullOrEmpty(value);
        }

        private string WriteAllDataToFileSeven(FileDatasetRenlanix dataSet, string path, string serialNumber,
            IList<BinaryDeviceFile> binaryFiles = null)
        {
            using (var memoryStream = new MemoryStream())
            {
                // leaveOpen is true so memoryStream outlives the archive. Disposing the archive
                // writes the zip directory, so saving must wait until this block ends.
                using (var archive = new ZipArchive(memoryStream, ZipArchiveMode.Create, true))
                {
                    if (dataSet != null)
                        CreateCdfEntry(archive, dataSet);

                    if (binaryFiles != null)
                        AddBinaryFilesToArchive(archive, binaryFiles);
                }

                // A path ending in a separator, such as "out\", has an empty file name and gets a
                // generated name. A path "out" without the separator is taken as the file name
                // itself.
                if (!IsFileNameDefined(path))
                    path = Path.Combine(path, CreateSnapshotFileName(dataSet, serialNumber));

                SaveSnapshotFile(memoryStream, path);

                return path;
            }
        }

        private void SaveSnapshotFile(MemoryStream stream, string path)
        {
            // GetBuffer returns the whole backing array, which can be longer than the data, so
            // only Length bytes are written.
            stream.Seek(0, SeekOrigin.Begin);

            using (var savingStream = GetOrCreateFileWithDirectories(path))
            {
                // Truncating first keeps the tail of an older, longer file from surviving after
                // the new bytes.
                savingStream.SetLength(0);
                var writer = new BinaryWriter(savingStream);
                writer.Write(stream.GetBuffer(), 0, (int)stream.Length);
                writer.Flush();
                savingStream.Flush();
            }
        }

        private Stream GetOrCreateFileWithDirectories(string filePath)
        {
            // An existing file is reused as is. Otherwise any missing directories are created
            // before the file is opened.
            if (File.Exists(filePath))
                return File.Open(filePath, FileMode.Open, FileAccess.ReadWrite);

            var directoryPath = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);

            return File.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        private static string CreateSnapshotFileName(FileDatasetRenlanix dataSet, string serialNumber)
        {
            if (dataSet == null)
                throw new ArgumentNullException(nameof(dataSet));

            // The "s" format gives yyyy-MM-ddTHH:mm:ss with colons replaced by hyphens, so the
            // name is serial_yyyy-MM-ddTHH-mm-ss.zip. Two writes with the same serial in the same
            // second produce the same name.
            var fileName = serialNumber + "_" +
                           DateTime.Now.ToString("s", CultureInfo.InvariantCulture).Replace(':', '-') +
                           ".zip";
            return fileName;
        }

        private bool IsFileNameDefined(string path)
        {
            if (path == null)
                throw new ArgumentNullException(nameof(path));

            // Throws on null; an empty string yields an empty file name and so counts as a
            // directory.
            return Path.GetFileName(path).Length > 0;
        }

        private void CreateCdfEntry(ZipArchive archive, FileDatasetRenlanix dataSet)
        {
            if(archive == null)
                throw new ArgumentNullException(nameof(archive));
            if(dataSet == null)
                throw new ArgumentNullException(nameof(dataSet));

            // The entry name joins the device name and device ID, such as "Dev_42.cdf" for name
            // "Dev" and ID "42".
            var fileName = dataSet.DeviceName + "_" + dataSet.DeviceId + ".cdf";
            var archiveEntry = archive.CreateEntry(fileName, System.IO.Compression.CompressionLevel.Fastest);

            var encoding = System.Text.Encoding.GetEncoding("UTF-8");
            // Disposing the StreamWriter flushes its buffered UTF-8 text into the entry before the
            // entry stream closes.
            using (var writer = archiveEntry.Open())
            using (var streamWriter = new StreamWriter(writer, encoding))
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(FileDatasetRenlanix));
                serializer.Serialize(streamWriter, dataSet);
                writer.Flush();
            }
        }

        private void AddBinaryFilesToArchive(ZipArchive archive, IList<BinaryDeviceFile> binaryFiles)
        {
            if (archive == null)
                throw new ArgumentNullException(nameof(archive));
            if (binaryFiles == null)
                throw new ArgumentNullException(nameof(binaryFiles));

            foreach (var binaryFile in binaryFiles)
                CreateArchiveEntry(archive, binaryFile);
        }

        private void CreateArchiveEntry(ZipArchive archive, BinaryDeviceFile file)
        {
            if (archive == null)
                throw new ArgumentNullException(nameof(archive));
            if (file == null)
                throw new ArgumentNullException(nameof(file));

            // Only the last path segment is kept, so files with equal names in different folders
            // give entries with the same name.
            var name = Path.GetFileName(file.FileName);
            var archiveEntry = archive.CreateEntry(name, System.IO.Compression.CompressionLevel.Fastest);

            using (var stream = archiveEntry.Open())
            {
                var writer = new BinaryWriter(stream);
                writer.Write(file.Data.ToArray());
                stream.Flush();
            }
        }
    }
}
