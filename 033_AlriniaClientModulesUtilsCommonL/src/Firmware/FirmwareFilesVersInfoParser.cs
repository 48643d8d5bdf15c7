using System.Linq;
using System.Collections.Generic;
using System;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    public class FirmwareFilesVersInfoParser
    {
        public const string FileName = "VERSINFO.TXT";
        public const string VI_TAG   = "VI-";
        public const string FI_TAG   = "FI-";

        /// <summary>
        /// Filled only during parsing; the list references are readonly, but their contents grow
        /// while lines are read.
        /// </summary>
        public readonly List<VILine> VILines;

        public readonly List<FILine> FILines;
        /// <summary>
        /// Every line as read, comments included, in order. Its index equals FILine.LineIndex,
        /// which CreateNewFile uses to match lines to parsed entries.
        /// </summary>
        public readonly List<string> AllLineStrings;

        public System.Version OverallVersion { get; private set; }

        public int? VariantNumber { get; private set; }

        public System.Version DataDefVersion { get; private set; }

        public string OverallVersionString { get; private set; }
        public string DataDefVersionString { get; private set; }

        /// <summary>
        /// Recomputed from DeviceIdentType on every read, so it follows the updates made while the
        /// comment block is parsed.
        /// </summary>
        public ProductType          ProductType    => DeviceIdentType.MapToProductType();
        public DeviceIdentType DeviceIdentType { get; private set; }

        public FirmwareFilesVersInfoParser()
        {
            VILines = new List<VILine>();
            FILines = new List<FILine>();
            AllLineStrings = new List<string>();
        }

        public static FirmwareFilesVersInfoParser Parse(StreamReader fileStream)
        {
            var ffvip = new FirmwareFilesVersInfoParser();

            ffvip.ParseInfoFile(fileStream);

            return ffvip;
        }

        public static FirmwareFilesVersInfoParser Parse(string fileName)
        {
            // The reader is disposed after parsing; the returned object holds the parsed results
            // in its own lists and properties.
            using (var fileSteam = File.OpenText(fileName))
                return Parse(fileSteam);
        }

        /// <summary>
        /// Searches the whole tree below searchPath for one folder named sd-card and looks for
        /// VERSINFO.TXT directly inside it, otherwise directly in searchPath. Returns null when
        /// nothing is found. It also returns null on any exception, including SingleOrDefault
        /// throwing when more than one folder or file matches.
        /// </summary>
        public static string GetVersInfoFileNamePath(string searchPath)
        {
            string fileName;
            try
            {
                var sdPath = Directory.GetDirectories(searchPath, "sd-card", SearchOption.AllDirectories).SingleOrDefault();

                if (!string.IsNullOrEmpty(sdPath))
                {
                    fileName = Directory.GetFiles(sdPath, FileName, SearchOption.TopDirectoryOnly).SingleOrDefault();
                }
                else
                {
                    fileName = Directory.GetFiles(searchPath, FileName, SearchOption.TopDirectoryOnly).SingleOrDefault();
                }
            }
            catch (Exception)
            {
                // bad luck
                return null;
            }

            return fileName;
        }

        /// <summary>
        /// Rebuilds the file as UTF-8 bytes, ending every kept line, including the last, with
        /// Environment.NewLine. Non-file lines are always kept. A file line is kept only if its
        /// path equals a filter entry once spaces and outer backslashes are trimmed and case is
        /// ignored. For example, with A.BIN and B.BIN lines and filter ["\a.bin"], the B.BIN line
        /// is dropped, and an empty filter drops every file line.
        /// </summary>
        public byte[] CreateNewFile(List<string> filesNamesRelToFilter)
        {
            using (var mStream = new MemoryStream())
            {
                byte[] nBytes = System.Text.Encoding.UTF8.GetBytes(Environment.NewLine);

                for (int idx = 0; idx < AllLineStrings.Count; idx++)
                {
                    var currentLineString = AllLineStrings[idx];

                    // The lookup is by line index. FI-tagged lines that failed to parse have no
                    // FILine, so they are kept like ordinary lines.
                    var currentFiLine = FILines.FirstOrDefault(x => x.LineIndex == idx);

                    if (currentFiLine == null ||
                        filesNamesRelToFilter.Any(x => currentFiLine.FileNameRelativePath.Trim().Trim(new[] { '\\' }).ToLower().Equals(x.Trim().Trim(new []{'\\'}).ToLower())))
                    {
                        var lBytes = System.Text.Encoding.UTF8.GetBytes(currentLineString);
                        mStream.Write(lBytes, 0, lBytes.Length);
                        mStream.Write(nBytes, 0, nBytes.Length);
                    }
                }
                return mStream.ToArray();
            }
        }

        public void CreateNewFile(string targetVersInfoFileName, List<string> filesNamesRelToFilter)
        {
            // Creates the target file or overwrites an existing one.
            using (var fileStream = new FileStream(targetVersInfoFileName, FileMode.Create, FileAccess.Write))
            {
                var data = CreateNewFile(filesNamesRelToFilter);
                fileStream.Write(data, 0,data.Length);
            }
        }

        /// <summary>
        /// count is the zero-based index of the current line in AllLineStrings.
        /// </summary>
        private void ParseInfoFile(StreamReader versFileStream)
        {
            string line;

            int count = -1;
            var isCommentLine = false;
            
            // Rewinds the base stream so that parsing starts at its beginning; this needs a
            // seekable stream.
            versFileStream.BaseStream.Seek(0, SeekOrigin.Begin);

            while ((line = versFileStream.ReadLine()) != null)
            {
                AllLineStrings.Add(line);

                count++;
                // in den riesen firmware Versinfos kann eine Kommentarblock vorhanden sein.
                if (line.Trim().StartsWith("/*") && count == 0)
                {
                    isCommentLine = !line.Trim().EndsWith("*/");
                    DeviceIdentType = MapToProductType(line.Trim(new[] { '/', '*' }));
                    continue;
                }

                // Later lines inside the block are tried in turn while ProductType is still
                // Unknown, so the first one that yields a known type is kept.
                if (isCommentLine && ProductType == ProductType.Unknown)
                {
                    DeviceIdentType = MapToProductType(line);
                }

                if (line.Trim().EndsWith("*/"))
                {
                    isCommentLine = false;
                    continue;
                }
                if (isCommentLine)
                    continue;

                // The tag checks are case-sensitive and need the tag at the very start of the
                // line. Other lines are kept only in AllLineStrings.
                if (line.StartsWith(VI_TAG))
                {
                    var versionLine = GetVersionLine(line);
                    if (versionLine != null)
                        VILines.Add(versionLine);
                    continue;
                }

                if (line.StartsWith(FI_TAG))
                {
                    var fileLine = GetFileLine(line);
                    if (fileLine != null)
                    {
                        // Stores the line position so CreateNewFile can match this entry to its
                        // raw line.
                        fileLine.LineIndex = count;
                        FILines.Add(fileLine);
                    }

                    continue;
                }
            }

            SetVersionAndVariant();
        }

        /// <summary>
        /// Prefixes are checked in order, so the more specific ones come first: "AC02_FL" before
        /// "AC02", and "SAX SIL" before "SAX". A null, empty or unmatched string gives Unknown.
        /// </summary>
        private DeviceIdentType MapToProductType(string productTypeString)
        {
            if(string.IsNullOrEmpty(productTypeString))
                return DeviceIdentType.Unknown;

            var productString = productTypeString.Trim().ToUpper();

            if (productString.StartsWith("AC02_FL"))
                return DeviceIdentType.AC2_Facelift;
            if (productString.StartsWith("AC02") || productString.StartsWith("AC 01.2") || productString.StartsWith("AC01.2"))
                return DeviceIdentType.AC2;

            if (productString.StartsWith("P070") || productString.StartsWith("SGX") || productString.StartsWith("SXY"))
                return DeviceIdentType.SGx;

            if (productString.StartsWith("CXM") || productString.StartsWith("PROFOX") || productString.StartsWith("PF"))
                return DeviceIdentType.PROFOX;

            if (productString.StartsWith("SAX SIL"))
                return DeviceIdentType.TIGRON_Safety;
            if (productString.StartsWith("SAX") || productString.StartsWith("TIGRON") || productString.StartsWith("TR"))
                return DeviceIdentType.TIGRON;

            if (productString.StartsWith("MEC3"))
                return DeviceIdentType.MEC3;

            if (productString.StartsWith("CLICKER") || productString.StartsWith("RST") ||
                productString.StartsWith("REMOTESETTINGTOOL"))
                return DeviceIdentType.RSTX100;

            return DeviceIdentType.Unknown;
        }

        private void SetVersionAndVariant()
        {
            // The VI line with Id 1 supplies the overall version and the one with Id 20 the
            // data-definition version. A missing line gives "-", which fails Version.TryParse and
            // leaves DataDefVersion unset.
            OverallVersionString = VILines.FirstOrDefault(x => x.Id == 1)?.Version ?? "-";
            DataDefVersionString = VILines.FirstOrDefault(x => x.Id == 20)?.Version ?? "-";

            if (Version.TryParse(DataDefVersionString, out Version parsedDateDefVersion))
            {
                DataDefVersion = parsedDateDefVersion;
            }

            EmbeddedVersion.GetVersionAndVariantFromFirmware(OverallVersionString, out Version gOverallVersionString, out int? gVariantNumber);

            OverallVersion = gOverallVersionString;
            VariantNumber = gVariantNumber;
        }

        private VILine GetVersionLine(string line)
        {
            // Needs exactly two digits after VI- followed by a colon. For example, VI-01: Name
            // "1.2.3" gives Id 1, Name "Name" and Version "1.2.3". The version runs from the first
            // quote to the last word boundary, which excludes the closing quote.
            var match = System.Text.RegularExpressions.Regex.Match(line, @"(?<=VI-)\d{2}(?=:)");

            if (!match.Success)
                return null;

            var versionId = Convert.ToUInt32(match.Value);

            match = System.Text.RegularExpressions.Regex.Match(line, "(?<=\").*(?=\\b)");

            if (!match.Success)
                return null;

            var version = match.Value.Trim().Trim(new[]{'\t'});
            var name    = line.Substring(line.IndexOf(':') + 1, line.IndexOf('"') - line.IndexOf(':') - 1).Trim().Trim(new[] { '\t' });

            return new VILine
            {
                Id = versionId,
                Name = name,
                Version = version
            };
        }

        private FILine GetFileLine(string line)
        {
            // Expects FI-, two digits, any single character, then two digits. For example,
            // FI-03.01 "\dir\file.bin" gives Id 3, Number 1 and path DIR\FILE.BIN, with the outer
            // backslashes removed and the path upper-cased.
            var match = System.Text.RegularExpressions.Regex.Match(line, @"(?<=FI-)(?<id>\d{2}).(?<nr>\d{2})");

            var topic = match.Groups["id"];
            if (topic == null || !topic.Success)
                return null;
            var id = int.Parse(topic.Value);

            var selection = match.Groups["nr"];
            if (selection == null || !selection.Success)
                return null;
            var nr = int.Parse(selection.Value);

            match = System.Text.RegularExpressions.Regex.Match(line, "(?<=\").*(?=\\b)");

            if (!match.Success)
                return null;

            var filename = match.Value.Trim(new[]{'\\'}).ToUpper();

            return new FILine
            {
                FileNameRelativePath = filename, 
                Id = id,
                Number = nr
            };
        }

        public class VILine
        {
            public uint   Id      { get; set; }
            public string Name    { get; set; }
            public string Version { get; set; }

            public override string ToString()
            {
                // Id is padded to two digits, giving for example "01 - Name - 1.2.3".
                return string.Format("{0:D2} - {1} - {2}", Id, Name, Version);
            }
        }

        public class FILine
        {
            public int    Id                    { get; set; }
            public int    Number                { get; set; }
            public string FileNameRelativePath  { get; set; }
            public int    LineIndex             { get; set; }

            /// <summary>
            /// Casts Id to FirmwareFileType when the enum defines that value, otherwise returns
            /// Unknown.
            /// </summary>
            public FirmwareFileType FileType
            {
                get
                {
                    if (Enum.IsDefined(typeof(FirmwareFileType), Id))
                        return (FirmwareFileType) Id;
                    return FirmwareFileType.Unknown;
                }
            }
            public override string ToString()
            {
                return string.Format("{0:D2}.{1:D2} - {2}", Id, Number, FileNameRelativePath);
            }
        }
    }
}
