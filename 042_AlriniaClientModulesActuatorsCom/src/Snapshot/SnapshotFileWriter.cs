/*
 * Packs a snapshot into a zip archive and writes it to disk as text. WriteAsync checks the
 * snapshot and turns its data objects into an XML dataset. That dataset becomes one entry in an
 * in-memory archive, and each characteristic file and the event log become further entries. The
 * finished archive bytes are written to the target path as uppercase hex text with no separators.
 * If the path names only a directory, a file name is built from the serial number and the local
 * time.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Snapshot
{
    public class SnapshotFileWriter
  {
    /// <summary>
    /// Its text becomes the dataset Description, or stays null when the parameterless constructor
    /// was used.
    /// </summary>
    private readonly SnapshotAppDescription _snapshotDescription;

    public
      SnapshotFileWriter()
    {
    }

    public
      SnapshotFileWriter(SnapshotAppDescription snapshotDescription)
    {
      _snapshotDescription = snapshotDescription ?? throw new ArgumentNullException(nameof(snapshotDescription));
    }

    /// <summary>
    /// Runs on a thread-pool task and returns the path that was actually written. Because the
    /// method is async, the argument and empty-snapshot exceptions reach the caller through the
    /// returned task.
    /// </summary>
    public async Task<string>
      WriteAsync(SnapshotFile snapshotFile, string path)
    {
      if (snapshotFile == null)
      {
        throw new ArgumentNullException(nameof(snapshotFile));
      }

      if (snapshotFile.IsEmpty())
      {
        throw new InvalidOperationException("An empty snapshot cannot be saved");
      }

      return await Task.Run(() =>
      {
        // Stays null when the snapshot has no data objects. In that case no .cdf entry is written,
        // and a directory-only path later throws in CreateSnapshotFileName.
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
                      Channels = CreatePersistentParameterList(snapshotFile.DataObjects, DataObjectType.Channel)
                    };
        }

        var binaryFiles = new List<BinaryDeviceFile>();
        if (snapshotFile.CharacteristicFiles != null && snapshotFile.CharacteristicFiles.Count > 0)
        {
          binaryFiles.AddRange(snapshotFile.CharacteristicFiles);
        }

        if (snapshotFile.EventLogFile != null)
        {
          binaryFiles.Add(snapshotFile.EventLogFile);
        }

        return WriteAllDataToFile(dataSet, path, snapshotFile.SerialNumber, binaryFiles);
      });
    }

    /// <summary>
    /// Makes one persisted list per object type, so each data object lands in the Parameter,
    /// ProcData or Channels list that matches its type. The value string is read once for the
    /// filter and again for the output.
    /// </summary>
    private List<FileDataObjectValueRenlanix>
      CreatePersistentParameterList(IEnumerable<DataObject> snapshotFileDataObjects,
                                    DataObjectType dataObjectType)
    {
      return snapshotFileDataObjects
            .Where(x => x.DataObjectType == dataObjectType &&
                        IsValueNotEmpty(x.ValueAbstract.GetValueAsString(), dataObjectType))
            .Select(x =>
                    {
                      var dataObject = new FileDataObjectValueRenlanix
                                       {
                                         Id = x.ID,
                                       };
                      var value = x.ValueAbstract.GetValueAsString();
                      dataObject.Value = value;
                      var statusByte = x.ReadStatusByte;
                      dataObject.Status = statusByte;

                      return dataObject;
                    })
           .ToList();
    }

    /// <summary>
    /// Parameters are kept even with an empty string value and are dropped only when it is null.
    /// Process data and channels also need at least one character.
    /// </summary>
    private static bool
      IsValueNotEmpty(string value, DataObjectType dataObjectType)
    {
      if (dataObjectType == DataObjectType.Parameter)
      {
        return (value != null);
      }
      return !string.IsNullOrEmpty(value);
    }

    private
      string WriteAllDataToFile(FileDatasetRenlanix dataSet,
                                string path,
                                string serialNumber,
                                IList<BinaryDeviceFile> binaryFiles = null)
    {
      Encoding.GetEncoding("UTF-8");
      // The archive is built in memory first, so the target file is only opened once the whole
      // archive is finished.
      using (var memoryStream = new MemoryStream())
      {
        // The final argument, leaveOpen true, keeps memoryStream usable after the archive is
        // disposed. The archive writes its central directory on disposal, so saving has to wait
        // until this using block ends.
        using (var archive = new ZipArchive(memoryStream,
                                            ZipArchiveMode.Create,
                                            true))
        {
          if (dataSet != null)
          {
            CreateCdfEntry(archive, dataSet);
          }
          if (binaryFiles != null)
          {
            AddBinaryFilesToArchive(archive, binaryFiles);
          }
        }

        // "out/" has an empty file name and gets a generated one appended, while "out/snap.cst" is
        // used as given. "out" with no trailing separator counts as a file name.
        if (!IsFileNameDefined(path))
        {
          path = Path.Combine(path,
                              CreateSnapshotFileName(dataSet, serialNumber));
        }

        SaveSnapshotFile(memoryStream, path);
        return path;
      }
    }

    private static string
      CreateSnapshotFileName(FileDatasetRenlanix dataSet,
                             string serialNumber)
    {
      if (dataSet == null)
      {
        throw new ArgumentNullException(nameof(dataSet));
      }

      // The "s" format gives yyyy-MM-ddTHH:mm:ss. Its colons become hyphens so the name is a valid
      // file name, giving serial_yyyy-MM-ddTHH-mm-ss.cst.
      return serialNumber + "_" + DateTime.Now.ToString("s", CultureInfo.InvariantCulture).Replace(':', '-') +
             ".cst";
    }

    private bool
      IsFileNameDefined(string path)
    {
      if (path == null)
      {
        throw new
          ArgumentNullException(nameof(path));
      }
      return Path.GetFileName(path).Length > 0;
    }

    private void
      SaveSnapshotFile(MemoryStream stream,
                       string path)
    {
      // Rewinds the stream, although ToArray below copies the whole buffer regardless of position.
      stream.Seek(0,
                  SeekOrigin.Begin);

      using (Stream zipFileStream = GetOrCreateFileWithDirectories(path))
      {
        var sw = new StreamWriter(zipFileStream);
        // The zip bytes are stored as hex text rather than raw bytes. For example, bytes 0x0A and
        // 0xFF become "0A-FF" from BitConverter and then "0AFF".
        string outputStream = BitConverter.ToString(stream.ToArray()).Replace("-", string.Empty);
        sw.Write(outputStream);
        sw.Flush();
        zipFileStream.Flush();
      }
    }

    private Stream
      GetOrCreateFileWithDirectories(string filePath)
    {
      // An existing file is truncated so that no leftover content from a longer earlier file
      // follows the new text.
      if (File.Exists(filePath))
      {
        return File.Open(filePath, FileMode.Truncate, FileAccess.ReadWrite);
      }

      // A bare file name has an empty directory part, so no directory is created and the file goes
      // in the current directory.
      var directoryName = Path.GetDirectoryName(filePath);

      if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
      {
        Directory.CreateDirectory(directoryName);
      }

      return File.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
    }

    private void
      CreateCdfEntry(ZipArchive archive,
                     FileDatasetRenlanix dataSet)
    {
      if (archive == null)
      {
        throw new ArgumentNullException(nameof(archive));
      }

      if (dataSet == null)
      {
        throw new ArgumentNullException(nameof(dataSet));
      }

      // The entry is named from the device id and device name, for example id "X1" and name "Dev"
      // give "X1_Dev.cdf".
      string entryName = dataSet.DeviceId + "_" + dataSet.DeviceName + ".cdf";
      ZipArchiveEntry zipEntry = archive.CreateEntry(entryName,
                                                     CompressionLevel.Fastest);
      Encoding encoding = Encoding.GetEncoding("UTF-8");
      XmlSerializer serializer;
      using (Stream entryStream = zipEntry.Open())
      {
        // Disposing the writer flushes the UTF-8 XML into the entry. The entry's contents are
        // committed when its stream is closed.
        using (var streamWriter = new StreamWriter(entryStream,
                                                   encoding))
        {
          serializer = new XmlSerializer(typeof(FileDatasetRenlanix));
          serializer.Serialize(streamWriter, dataSet);
          entryStream.Flush();
        }
      }
    }

    private void
      AddBinaryFilesToArchive(ZipArchive archive,
                              IList<BinaryDeviceFile> binaryFiles)
    {
      if (archive == null)
      {
        throw new ArgumentNullException(nameof(archive));
      }

      if (binaryFiles == null)
      {
        throw new ArgumentNullException(nameof(binaryFiles));
      }

      // Entries are added in list order: characteristic files first, then the event log.
      foreach (BinaryDeviceFile deviceFile in binaryFiles)
      {
        CreateArchiveEntry(archive, deviceFile);
      }
    }

    private void
      CreateArchiveEntry(ZipArchive archive,
                         BinaryDeviceFile file)
    {
      if (archive == null)
      {
        throw new ArgumentNullException(nameof(archive));
      }
      if (file == null)
      {
        throw new ArgumentNullException(nameof(file));
      }
      // Backslashes are turned into forward slashes so GetFileName strips Windows-style folders on
      // any platform. For example, "logs\event.bin" becomes the entry "event.bin", so the archive
      // is flat.
      string entryName = Path.GetFileName(file.Path.Replace("\\","/"));

      ZipArchiveEntry zipEntry = archive.CreateEntry(entryName,
                                                     CompressionLevel.Fastest);

      using (Stream entryStream = zipEntry.Open())
      {
        var binaryWriter = new BinaryWriter(entryStream);
        // Writes the raw bytes with no length prefix, because BinaryWriter.Write(byte[]) writes
        // only the array contents.
        binaryWriter.Write(file.Data.ToArray());
        entryStream.Flush();
      }
    }
  }
}
