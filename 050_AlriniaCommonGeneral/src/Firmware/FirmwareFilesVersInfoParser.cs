/*
 * Reads a firmware VERSINFO.TXT file line by line, keeping every raw line and turning lines tagged
 * VI- and FI- into VILine and FILine records. A comment block opened on the first line is skipped
 * for tags, but its text is scanned for a device identification, from which ProductType is
 * derived. After the last line, the VI- entries with ids 1 and 20 supply the overall and
 * data-definition versions. CreateNewFile replays the stored raw lines and drops FI- lines whose
 * path is not in a filter list. The static Parse methods create a fresh instance and fill it,
 * while the bare constructor leaves all lists empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;

namespace Alrinia.Common.General.Firmware
{
	public class FirmwareFilesVersInfoParser
	{
		public class VILine
		{
			public uint Id { get; set; }
			public string Name { get; set; }
			public string Version { get; set; }
			
			/// <summary>
			/// D2 pads the id, so id 1 prints as "01 - name - version".
			/// </summary>
			public override string ToString()
			{
				return $"{Id:D2} - {Name} - {Version}";
			}
		}

		/// <summary>
		/// LineIndex is the position of the source line in AllLineStrings, and CreateNewFile
		/// matches output lines against it.
		/// </summary>
		public class FILine
		{
		    public int Id { get; set; }
		    public int Number { get; set; }
            public string FileNameRelativePath { get; set; }
		    public int LineIndex { get; set; }
		    /// <summary>
		    /// An id not defined in FirmwareFileType maps to Unknown instead of becoming an
		    /// undeclared enum value.
		    /// </summary>
		    public FirmwareFileType FileType => Enum.IsDefined(typeof(FirmwareFileType), Id)
		        ? (FirmwareFileType)Id
		        : FirmwareFileType.Unknown;

		    public override string ToString()
			{
				return $"{Id:D2}.{Number:D2} - {FileNameRelativePath}";
			}
		}

		public const string FileName = "VERSINFO.TXT";

		public const string VI_TAG = "VI-";
		public const string FI_TAG = "FI-";
        public readonly List<VILine> VILines;
		public readonly List<FILine> FILines;

		/// <summary>
		/// Holds every line read, comments included, in file order; CreateNewFile writes its output
		/// from this list.
		/// </summary>
		public readonly List<string> AllLineStrings;

        public Version OverallVersion { get; private set; }

        public int? VariantNumber { get; private set; }

		/// <summary>
		/// Stays null when the VI-20 version is missing ("-") or does not parse as a Version.
		/// </summary>
		public Version DataDefVersion { get; private set; }

		public string OverallVersionString { get; private set; }
		public string DataDefVersionString { get; private set; }

		/// <summary>
		/// Computed from DeviceIdentType on every read, so it follows the device type as the parser
		/// updates it.
		/// </summary>
		public ProductType ProductType => DeviceIdentType.MapToProductType();

		public DeviceIdentType DeviceIdentType { get; private set; }

        #region ConstructorAndParser

        public FirmwareFilesVersInfoParser()
		{
			VILines = new List<VILine>();
			FILines = new List<FILine>();
			AllLineStrings = new List<string>();
		}

		/// <summary>
		/// The base stream is rewound before reading, so it must be seekable. The reader is not
		/// disposed here.
		/// </summary>
		public static FirmwareFilesVersInfoParser Parse(StreamReader fileStream)
		{
			var instance = new FirmwareFilesVersInfoParser();
			instance.ParseInfoFile(fileStream);
			return instance;
		}

		public static FirmwareFilesVersInfoParser Parse(string fileName)
		{
			using (var fileStream = File.OpenText(fileName))
			{
				return Parse(fileStream);
			}
		}

		#endregion ConstructorAndParser
		/// <summary>
		/// Looks for a single directory named sd-card anywhere below searchPath, then for
		/// VERSINFO.TXT at its top level. If there is no such directory, it looks at searchPath's
		/// own top level instead. Two sd-card directories or two matching files make
		/// SingleOrDefault throw. That, or any I/O error, returns null, and a missing file returns
		/// null as well.
		/// </summary>
		public static string GetVersInfoFileNamePath(string searchPath)
		{
			string pathOfVersionInfoFile;
			try
			{
				var allSubDirectoriesNamedSdCard = Directory.GetDirectories(searchPath, "sd-card", SearchOption.AllDirectories);
				var subDirectoryWithSdCardFiles = allSubDirectoriesNamedSdCard.SingleOrDefault(); // contains => if fails then there can only be one folder defining the sdcard content
				if (! string.IsNullOrEmpty(subDirectoryWithSdCardFiles))
				{
					pathOfVersionInfoFile = Directory.GetFiles(subDirectoryWithSdCardFiles, FirmwareFilesVersInfoParser.FileName, SearchOption.TopDirectoryOnly).SingleOrDefault();
				}
				else
				{
					pathOfVersionInfoFile = Directory.GetFiles(searchPath, FirmwareFilesVersInfoParser.FileName, SearchOption.TopDirectoryOnly).SingleOrDefault();
				}
			}
			catch (Exception e)
			{
				return null;
			}
			return pathOfVersionInfoFile;
		}

	    /// <summary>
	    /// Writes the lines in UTF-8 with Environment.NewLine endings. Every non-FI line is kept,
	    /// and so is an FI- line that failed to parse or sat inside the comment block, since
	    /// neither has an FILine. A parsed FI line is kept only when its path equals a filter entry
	    /// after trimming spaces and backslashes and lowercasing both sides. For example, the
	    /// stored path FW\APP.BIN is kept for the filter entry "\fw\app.bin\".
	    /// </summary>
	    public byte[] CreateNewFile(List<string> filesNamesRelToFilter)
	    {
	        using (MemoryStream stream = new MemoryStream())
	        {
	            byte[] newline = Encoding.UTF8.GetBytes(Environment.NewLine);

	            for (int idx = 0; idx < AllLineStrings.Count; idx++)
	            {
	                var line = AllLineStrings[idx];
	                var currentFiLine = FILines.FirstOrDefault(x => x.LineIndex == idx);
                    if (currentFiLine == null
                        || filesNamesRelToFilter.Any(x => currentFiLine.FileNameRelativePath.Trim().Trim('\\').ToLower().Equals(
                            x.Trim().Trim('\\').ToLower())))
                    {
                        byte[] bytes =
                            Encoding.UTF8.GetBytes(line);
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Write(newline, 0, newline.Length);
                    }
                }
                return stream.ToArray();
            }
	    }

        /// <summary>
        /// FileMode.Create overwrites an existing target; the filtered bytes are built in memory
        /// before anything is written.
        /// </summary>
        public void CreateNewFile(string targetVersInfoFileName, List<string> filesNamesRelToFilter)
        {	        
            using (var file = new FileStream(targetVersInfoFileName, FileMode.Create, System.IO.FileAccess.Write))
	            {
                    var filteredFileBytes = CreateNewFile(filesNamesRelToFilter);
	                file.Write(filteredFileBytes, 0, filteredFileBytes.Length);
	            }
	        }

		#region informationExtraction

		/// <summary>
		/// The index starts at -1 so that the first line becomes 0 after the increment. It counts
		/// every line, so it stays aligned with AllLineStrings.
		/// </summary>
		private void ParseInfoFile(StreamReader versFileStream)
		{
			string line;
			int lineIndex = -1;
            bool isInCommentOutBlock = false;

            versFileStream.BaseStream.Seek(0, SeekOrigin.Begin);
			while ((line = versFileStream.ReadLine()) != null)
			{
				AllLineStrings.Add(line);
				lineIndex++;
			    
                if (line.Trim().StartsWith("/*") && lineIndex == 0)
			    {
			        isInCommentOutBlock = !line.Trim().EndsWith("*/");
			        DeviceIdentType = MapToProductType(line.Trim(new []{'/', '*'}));
			        continue;
                }
			    
			    if (isInCommentOutBlock && ProductType == ProductType.Unknown)
			    {
                    DeviceIdentType = MapToProductType(line);
                }

			    if (line.Trim().EndsWith("*/"))
			    {
			        isInCommentOutBlock = false;
			        continue;
			    }
			    
			    if (isInCommentOutBlock)
			    {
			        continue;
			    }

                // Tags are matched at the start of the untrimmed line, so indented tags are not
                // parsed.
                if (line.StartsWith(VI_TAG))
                {
                    var versionLine = GetVersionLine(line);
                    if (versionLine != null)
                    {
                        VILines.Add(versionLine);
                    }
                }
                else if (line.StartsWith(FI_TAG))
                {
                    var fileLine = GetFileLine(line);
                    if (fileLine != null)
                    {
                        fileLine.LineIndex = lineIndex;
                        FILines.Add(fileLine);
                    }
                }
            }

            SetVersionAndVariant();
        }

	    /// <summary>
	    /// Maps text by case-insensitive prefix. "AC02_FL" is tested before "AC02", and "SAX SIL"
	    /// before "SAX", because each longer prefix starts with the shorter one and would otherwise
	    /// never be reached. Null, empty or unmatched text gives Unknown.
	    /// </summary>
	    private DeviceIdentType MapToProductType(string productTypeString)
	    {
	        if (string.IsNullOrEmpty(productTypeString))
	        {
	            return DeviceIdentType.Unknown;
	        }

	        var upper = productTypeString.Trim().ToUpper();
	        if (upper.StartsWith("AC02_FL"))
	        {
	            return DeviceIdentType.AC2_Facelift;
	        }
	        if (upper.StartsWith("AC02") || upper.StartsWith("AC 01.2") || upper.StartsWith("AC01.2"))
	        {
	            return DeviceIdentType.AC2;
	        }
	        if (upper.StartsWith("P070") || upper.StartsWith("SGX") || upper.StartsWith("SXY")){
	            return DeviceIdentType.SGx;
	        }
	        if (upper.StartsWith("CXM") || upper.StartsWith("PROFOX") || upper.StartsWith("PF"))
	        {
	            return DeviceIdentType.PROFOX;
	        }
	        if (upper.StartsWith("SAX SIL"))
	        {
	          return DeviceIdentType.TIGRON_Safety;
	        }
	        if (upper.StartsWith("SAX") || upper.StartsWith("TIGRON") || upper.StartsWith("TR"))
	        {
	            return DeviceIdentType.TIGRON;
	        }

	        if (upper.StartsWith("MEC3"))
	        {
	            return DeviceIdentType.MEC3;
	        }
	        if (upper.StartsWith("CLICKER") || upper.StartsWith("RST") || upper.StartsWith("REMOTESETTINGTOOL"))
	        {
	            return DeviceIdentType.RSTX100;
	        }

	        return DeviceIdentType.Unknown;
	    }

		/// <summary>
		/// When several VI lines share id 1 or 20, the first one wins.
		/// </summary>
		private void SetVersionAndVariant()
		{
			// Firmware-Version
			OverallVersionString = VILines.FirstOrDefault(x => x.Id == 1)?.Version ?? "-";
			DataDefVersionString = VILines.FirstOrDefault(x => x.Id == 20)?.Version ?? "-";

			if (Version.TryParse(DataDefVersionString, out var parsedDataDefVersion))
			{
				DataDefVersion = parsedDataDefVersion;
			}

			// Both the overall version and the variant are derived from the VI-01 string, or from
			// "-" when that line is missing.
			EmbeddedVersion.GetVersionAndVariantFromFirmware(OverallVersionString, out var parsedOverallVersion, out var parsedVariantNumber);
			OverallVersion = parsedOverallVersion;
			VariantNumber = parsedVariantNumber;
		}

		/// <summary>
		/// For example, the line VI-20:&lt;tab&gt;DataDef&lt;tab&gt;"1.2.3" gives id 20, name
		/// "DataDef" and version "1.2.3".
		/// </summary>
		private VILine GetVersionLine(string line)
		{
			// captures the ID of '- and the connected two digits before the ':'
			var idMatch = Regex.Match(line, @"(?<=VI-)\d{2}(?=:)");
			if (!idMatch.Success)
			{
				return null;
			}

			var id = Convert.ToUInt32(idMatch.Value);

			// captures the quoted string including TABs and then extraxcs the 'inner' string
			idMatch = Regex.Match(line, @"(?<="").*(?=\b)");
			if (!idMatch.Success)
			{
				return null;
			}

			// The greedy .* runs from after the first quote to the last word boundary, so a
			// closing quote that follows a word character is left out.
			var versionString = idMatch.Value.Trim().Trim('\t');

			// The line starts with the tag, two digits and a colon, so the first colon always
			// comes before the first quote, and the match above proves that a quote exists.
			var nameString = line.Substring(line.IndexOf(':') + 1, line.IndexOf('"') - line.IndexOf(':') - 1)
				.Trim()
				.Trim('\t');

			return new VILine() { Id = id, Name = nameString, Version = versionString };
		}

		/// <summary>
		/// For example, FI-03.01 "\fw\app.bin" gives id 3, number 1 and path FW\APP.BIN. The
		/// character between id and number may be any character.
		/// </summary>
		private FILine GetFileLine(string line)
		{
		    var valuesMatch = Regex.Match(line, @"(?<=FI-)(?<id>\d{2}).(?<nr>\d{2})");
		    var idMatch = valuesMatch.Groups["id"];
		    // If the whole pattern fails, both groups are unsuccessful, so this check also rejects
		    // lines without the pattern.
		    if (!idMatch.Success)
		    {
		        return null;
		    }

		    var id = int.Parse(idMatch.Value);
            var numberMatch = valuesMatch.Groups["nr"];
		    if (!numberMatch.Success)
		    {
		        return null;
		    }

            var number = int.Parse(numberMatch.Value);

            // captures the quoted string including TABs and then extraxcs the 'inner' string
            valuesMatch = Regex.Match(line, @"(?<="").*(?=\b)");
		    if (!valuesMatch.Success)
		    {
		        return null;
		    }

			// The path is stored uppercased, with backslashes removed from both ends.
			return new FILine()
            {
                FileNameRelativePath = valuesMatch.Value.Trim('\\').ToUpper(),
				Id = id,
				Number = number
            };
		}

		#endregion informationExtraction
	}
}
