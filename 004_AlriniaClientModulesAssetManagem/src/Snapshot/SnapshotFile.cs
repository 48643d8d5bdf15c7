/*
 * Groups the detail files of one device snapshot and derives device-level facts from them. A
 * snapshot is built from an unzipped archive, from loose detail files, or as an invalid
 * placeholder, and SnapshotFileType records which. Serial number, order number and ident type come
 * from the first detail file, while product type and variant come from the first file that carries
 * a usable value. Typed accessors select the config, event log and chart files by ControlFileType.
 * ConvertToCSVAsync has each valid file export itself, and DeleteUnzipFolder removes the
 * extraction folder of archive-based snapshots.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot
{
    public class SnapshotFile
    {
        private UnzipSnapshotData _unzipSnapshotData;
        private ProductVariant _productVariant;

        public List<SnapshotDetailFile> Files { get; }= new List<SnapshotDetailFile>();

        public string FileName { get; }

        public string UnzippedFolderPath { get; }

        public SnapshotFileType SnapshotFileType { get; }

        public bool IsZipFile => SnapshotFileType == SnapshotFileType.ZipFile;

        /// <summary>
        /// The placeholder type is always invalid. Otherwise every detail file must be valid, so a
        /// snapshot with an empty Files list counts as valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (SnapshotFileType == SnapshotFileType.NotValid)
                {
                    return false;
                }

                return Files.All(x => x.IsValid);
            }
        }

        public bool IsOnlyDetailFiles => SnapshotFileType == SnapshotFileType.OnlyDetailFiles;
        
        /// <summary>
        /// Blank serial numbers are ignored: files with "A", "A" and "" give false, while "A" and
        /// "B" give true.
        /// </summary>
        public bool HasMultipleSerialNumbers => Files.Where(x=>!string.IsNullOrWhiteSpace(x.SerialNumber)).DistinctBy(x => x.SerialNumber).Count() > 1;

        /// <summary>
        /// Whitespace-only serial numbers count as present here, unlike in
        /// HasMultipleSerialNumbers.
        /// </summary>
        public bool HasEmptySerialNumbers => !Files.Any() || Files.All(x => string.IsNullOrEmpty(x.SerialNumber));

        /// <summary>
        /// Taken from the first file even if that file's serial number is blank.
        /// </summary>
        public string SerialNumber => Files.FirstOrDefault()?.SerialNumber;

        public string OrderNumber => Files.FirstOrDefault()?.OrderNumber;

        public string InfoText { get; }

        public DeviceIdentType DeviceIdentType => Files.FirstOrDefault()?.DeviceIdentType ?? DeviceIdentType.Unknown;

        public ProductType ProductType => Files.FirstOrDefault(x=>x.ProductType != ProductType.INVALID)?.ProductType ?? ProductType.INVALID;

        public int? Variant => Files.FirstOrDefault(x => x.Variant.HasValue)?.Variant;

        public ProductVariant ProductVariant
        {
            get
            {
                // Built on first access and cached, so it keeps the product type and variant seen
                // at that time.
                return _productVariant ?? (_productVariant = new ProductVariant(ProductType, Variant));
            }
        }

        public UnzipSnapshotData UnzipSnapshotData
        {
            get
            {
                // Cached on first access; IsValid is captured then and does not follow later
                // changes to Files.
                return _unzipSnapshotData ?? (_unzipSnapshotData = new UnzipSnapshotData(IsValid, UnzippedFolderPath, InfoText));
            }
        }

        public SnapshotFile()
        {
            // Leaves FileName, UnzippedFolderPath and InfoText null and Files empty.
            SnapshotFileType = SnapshotFileType.NotValid;
        }

        public SnapshotFile(string fileName, string unzippedFolderPath, string infoText, params SnapshotDetailFile[] detailFiles)
        {
            FileName = fileName;
            UnzippedFolderPath = unzippedFolderPath;
            InfoText = infoText;

            // A null or empty detail file list is accepted and leaves Files empty.
            if (detailFiles != null && detailFiles.Any())
            {
                Files.AddRange(detailFiles);
            }

            SnapshotFileType = SnapshotFileType.ZipFile;
        }

        /// <summary>
        /// detailFiles must not be null here, because AddRange throws on a null collection.
        /// </summary>
        public SnapshotFile(params SnapshotDetailFile[] detailFiles)
        {
            Files.AddRange(detailFiles);
            SnapshotFileType = SnapshotFileType.OnlyDetailFiles;
        }

        /// <summary>
        /// Gets the last write time of the first detail file. If there are no detail files, the timestamp
        /// of the file itself is returned.
        /// </summary>
        public DateTime GetLastWriteTimeUTC()
        {
            // With no detail files, the time comes from the snapshot file on disk.
            if (!Files.Any())
            {
                return File.GetLastWriteTimeUtc(FileName);
            }

            return Files.First().LastWriteTimeUTC;
        }

        public DateTime? GetDeviceSnapshotCreationTime()
        {
            var deviceConfig = GetDeviceConfigFile();
            return deviceConfig?.GetCreationTime();
        }

        public SnapshotDetailFileDeviceConfig GetDeviceConfigFile()
        {
            // The "as" cast returns null if the entry with this type is not a
            // SnapshotDetailFileDeviceConfig.
            return Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.DeviceConfigFile) as SnapshotDetailFileDeviceConfig;
        }

        public SnapshotDetailFileEventLog GetDeviceEventLogFile()
        {
            return Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.EventLogFile) as SnapshotDetailFileEventLog;
        }

        public List<SnapshotDetailFileChartFile> GetChartFiles()
        {
            // Unlike the "as" lookups above, Cast throws if any ChartFile-typed entry is not a
            // SnapshotDetailFileChartFile.
            return Files.Where(x => x.ControlFileType == ControlFileType.ChartFile).Cast<SnapshotDetailFileChartFile>().ToList();
        }

        public List<SnapshotDetailFileChartFile> GetChartFiles(ChartFileType type)
        {
            return GetChartFiles().Where(x => x.ChartFileHeader.FileType == type).ToList();
        }

        public SnapshotDetailFileChartFile GetChartFile(ChartFileType type, int subType)
        {
            // subType is compared with the header's FileNumber, and the first match is returned.
            return GetChartFiles(type).FirstOrDefault(x => x.ChartFileHeader.FileNumber == subType);
        }

        /// <summary>
        /// Files are converted one after another into the same folder, and every CSV is named after
        /// this snapshot's SerialNumber rather than the file's own. The returned list holds the
        /// names of invalid files and of files whose export returned false; an empty list means
        /// every export succeeded.
        /// </summary>
        public async Task<List<string>> ConvertToCSVAsync(string path)
        {
            List<string> erroneousFiles = new List<string>();

            foreach (var detailFile in Files)
            {
                if (!detailFile.IsValid)
                {
                    erroneousFiles.Add(detailFile.FileName);
                    continue;
                }

                if(!await detailFile.ConvertToCSVAsync(path,this.SerialNumber))
                {
                    erroneousFiles.Add(detailFile.FileName);
                }
            }

            return erroneousFiles;
        }

        /// <summary>
        /// Only archive-based snapshots own an extraction folder; the other kinds and a missing
        /// folder return without deleting anything.
        /// </summary>
        public void DeleteUnzipFolder()
        {
            if (!IsZipFile)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(this.UnzippedFolderPath))
            {
                return;
            }

            if (!Directory.Exists(this.UnzippedFolderPath))
            {
                return;
            }

            // Deletes recursively, removing everything extracted under the folder.
            Directory.Delete(this.UnzippedFolderPath, true);
        }
    }
}
