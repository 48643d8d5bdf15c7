/*
 * Reads a firmware package's version info file and turns its FI lines into FirmwareFilesFileInfo
 * entries that a caller can pick from. Create is the only way to get an instance. It parses the
 * file through FirmwareFilesVersInfoParser, whose results back the version, product and variant
 * properties, and then builds the file list relative to the info file's folder. FilterFileLines
 * later writes the parsed lines back out as ASCII, keeping only those "FI-" lines whose index
 * belongs to a selected entry.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Language;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.General.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    public class FirmwareFilesVersInfo
    {
        /// <summary>
        /// Assigned by ParseInfoFile; the version properties and FilterFileLines read through it.
        /// </summary>
        private FirmwareFilesVersInfoParser _firmwareFilesVersInfoParser;

        public List<FirmwareFilesFileInfo> FirmwareFilesFileInfos { get; }

        /// <summary>
        /// Becomes true only after both parsing and building the file list have completed.
        /// </summary>
        public bool IsValid { get; private set; }

        public string OverallVersionString => _firmwareFilesVersInfoParser.OverallVersionString;

        public Version OverallVersion => _firmwareFilesVersInfoParser.OverallVersion;

        public string DataDefVersion => _firmwareFilesVersInfoParser.DataDefVersionString;

        public ProductType ProductType => _firmwareFilesVersInfoParser.ProductType;

        public int? VariantNumber => _firmwareFilesVersInfoParser.VariantNumber;

        private FirmwareFilesVersInfo()
        {
            FirmwareFilesFileInfos = new List<FirmwareFilesFileInfo>();
            IsValid = false;
        }

        public static FirmwareFilesVersInfo Create(string fileNameAbs)
        {
            var firmwareFilesVersInfo = new FirmwareFilesVersInfo();
            firmwareFilesVersInfo.ParseInfoFile(fileNameAbs);
            return firmwareFilesVersInfo;
        }

        public byte[] FilterFileLines(List<FirmwareFilesFileInfo> selectedFiles)
        {
            // Works on a copy so that removing matched entries leaves the caller's list untouched.
            var fileInfos = new List<FirmwareFilesFileInfo>(selectedFiles);
            byte[] byteResult;
            using (var ms = new MemoryStream())
            {
                for (var i = 0; i < _firmwareFilesVersInfoParser.AllLineStrings.Count; i++)
                {
                    var sb = new StringBuilder();
                    sb.Append(_firmwareFilesVersInfoParser.AllLineStrings[i]);
                    sb.Append("\r\n");
                    var line = sb.ToString();
                    if (line.StartsWith("FI-"))
                    {
                        var fi = fileInfos.FirstOrDefault(x => x.LineIndex == i);
                        if (fi == null)
                        {
                            continue;
                        }
                        // Logic entries built from one FI line share its LineIndex; the line is
                        // still written only once, and the other entries stay in the copy unused.
                        fileInfos.Remove(fi);
                    }
                    var bytes = Encoding.ASCII.GetBytes(line);
                    ms.Write(bytes, 0, bytes.Length); // write to the new file
                }

                byteResult = new byte[ms.Length];
                // Writing left the position at the end, so the stream is rewound before the bytes
                // are read back.
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(byteResult, 0, byteResult.Length);
            }

            return byteResult;
        }

        private void ParseInfoFile(string versFile)
        {
            // A missing file, or a null or empty path (for which File.Exists returns false),
            // raises ArgumentException here.
            if (!File.Exists(versFile))
            {
                throw new ArgumentException("File does not exist!", nameof(versFile));
            }

            IsValid = false;

            if (string.IsNullOrEmpty(versFile))
            {
                return;
            }

            // The reader is closed as soon as parsing ends; FilterFileLines later uses the lines
            // held by the parser.
            using (var streamReader = File.OpenText(versFile))
            {
                _firmwareFilesVersInfoParser = FirmwareFilesVersInfoParser.Parse(streamReader);
            }

            // Relative file names from FI lines are resolved against the info file's folder.
            string rootPath = Path.GetDirectoryName(versFile);
            UpdateFileInfoList(rootPath);
            IsValid = true;
        }

        /// <summary>
        /// Rebuilds the list from the FI lines. Controller, Digital and Analog entries are skipped.
        /// A Logic line expands into one entry per matching VI line. Language entries get a display
        /// name, and every other type is added as read.
        /// </summary>
        private void UpdateFileInfoList(string rootPath)
        {
            FirmwareFilesFileInfos.Clear();
            foreach (var fiLine in _firmwareFilesVersInfoParser.FILines)
            {
                var fileInfo = CreateFirmwareFilesFileInfo(rootPath, fiLine);
                if (fileInfo.FirmwareFileType == FirmwareFileType.Controller
                    || fileInfo.FirmwareFileType == FirmwareFileType.Digital
                    || fileInfo.FirmwareFileType == FirmwareFileType.Analog)
                {
                    continue;
                }

                if (fileInfo.FirmwareFileType == FirmwareFileType.Logic)
                {
                    // One Logic FI line can yield several entries, one for each VI line whose
                    // board id occurs in its path, or none if nothing matches.
                    foreach (var viLine in _firmwareFilesVersInfoParser.VILines)
                    {
                        const UInt32 bootversion = 2;
                        // VI ids 0, 1 and 20 to 39 are ignored here, as is anything above 40.
                        if (viLine.Id >= bootversion && (viLine.Id <= 19 || viLine.Id == 40))
                        {
                            var prefix = FirmwareFilesFileInfo.GetBoardIdFromVersion(viLine.Version);
                            if (!(string.IsNullOrWhiteSpace(prefix)) && fiLine.FileNameRelativePath.Contains(prefix))
                            {
                                // A fresh entry is made for each match, so every entry carries its
                                // own VI line's version and name.
                                var newFileInfo = CreateFirmwareFilesFileInfo(rootPath, fiLine);
                                newFileInfo.Version = viLine.Version;
                                newFileInfo.Name = viLine.Name;
                                FirmwareFilesFileInfos.Add(newFileInfo);
                            }
                        }
                    }

                    continue;
                }

                if (fileInfo.FirmwareFileType == FirmwareFileType.Language)
                {
                    // The number comes from the file name: a name such as text12.ext becomes "12",
                    // which parses to 12. int.Parse throws if anything other than digits remains.
                    var tempStr = Path.GetFileNameWithoutExtension(fiLine.FileNameRelativePath).ToUpper().Replace("TEXT", "");
                    var languageType = int.Parse(tempStr);
                    // Zero stands for the developer texts, which get a fixed localized label
                    // instead of a culture name.
                    if (languageType == 0)
                    {
                        fileInfo.Name = SoftwareTexts.T_FirmwareFilesVersInfo_DeveloperTexts;
                    }
                    else
                    {
                        var cultureInfo = languageType.GetCultureInfo();
                        // A regional culture shows its parent language's English name, so de-DE
                        // shows German. A culture whose parent is invariant uses its own English
                        // name.
                        fileInfo.Name = cultureInfo.Parent.Equals(CultureInfo.InvariantCulture) ? cultureInfo.EnglishName : cultureInfo.Parent.EnglishName;
                    }

                    FirmwareFilesFileInfos.Add(fileInfo);
                    continue;
                }

                FirmwareFilesFileInfos.Add(CreateFirmwareFilesFileInfo(rootPath, fiLine));
            }
        }

        /// <summary>
        /// Casts the FI line id straight to FirmwareFileType and records whether the referenced
        /// file is present under rootPath.
        /// </summary>
        private static FirmwareFilesFileInfo CreateFirmwareFilesFileInfo(string rootPath, FirmwareFilesVersInfoParser.FILine fiLine)
        {
            var fileInfo = new FirmwareFilesFileInfo((FirmwareFileType)fiLine.Id, fiLine.FileNameRelativePath)
            {
                Number = fiLine.Number,
                LineIndex = fiLine.LineIndex,
                FileExists = File.Exists(Path.Combine(rootPath, fiLine.FileNameRelativePath.Trim('\\')))
            };
            return fileInfo;
        }
    }
}
