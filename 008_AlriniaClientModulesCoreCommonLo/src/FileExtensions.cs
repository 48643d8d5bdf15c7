/*
 * Translates between file names, a FileExtensionType value and three text spellings of each
 * extension: the bare form such as "xml", the dotted form ".xml" and the wildcard filter "*.xml".
 * Text comes in through GetFileExtensionType(string), which lower-cases the name's last extension
 * and matches it against the dotted constants. Text goes out through GetExtension, GetDotExtension
 * and GetFilterExtension, which each switch on the enum and return one of the constants.
 * GetFileExtensionType on a FileGroupExtensionType expands a group into a fresh list of kinds, and
 * ContainedInGroup tests membership against that list. The class holds only constants, so the
 * methods share no mutable state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Alrinia.Client.Modules.Core.Common.Logic.Base.Files
{
    /// <summary>
    /// Static, so its methods work as extension methods on FileGroupExtensionType,
    /// FileExtensionType and string. Adding a kind means adding a constant triplet here, a case in
    /// the parsing switch and a case in each of the three text switches. A kind missing from a text
    /// switch reaches that switch's default and throws ArgumentOutOfRangeException. A dotted
    /// extension missing from the parsing switch yields None.
    /// </summary>
    public static class FileExtensions
    {
        /// <summary>
        /// All file types naming
        /// </summary>
        public const string AllFileTypesExtension = "*";
        /// <summary>
        /// Each dotted constant is "." plus the bare one, and each filter constant is "*" plus the
        /// dotted one; every triplet in this class keeps that pattern. The text methods hand these
        /// strings out unchanged, so editing one changes what every caller receives.
        /// </summary>
        public const string AllFileTypesDotExtension = ".*";
        /// <summary>
        /// GetFilterExtension(All) returns this. A file name such as "*.*" does not parse back to
        /// All: its extension ".*" has no case in GetFileExtensionType(string), so it falls to
        /// None.
        /// </summary>
        public const string AllFileTypesFilterExtension = "*.*";

        /// <summary>
        /// Xml file naming
        /// </summary>
        public const string XmlExtension = "xml";
        /// <summary>
        /// Dotted constants double as case labels in GetFileExtensionType(string), which compares
        /// them with a lower-cased extension, so a label holding capitals could never match;
        /// "data.XML" lowers to ".xml" and yields Xml.
        /// </summary>
        public const string XmlDotExtension = ".xml";
        public const string XmlFilterExtension = "*.xml";

        /// <summary>
        /// Binary file naming
        /// </summary>
        public const string BinaryExtension = "bin";
        /// <summary>
        /// Bin is listed in both the CDT_Files and the ConfigFiles groups, so ContainedInGroup(Bin,
        /// ...) is true for either group.
        /// </summary>
        public const string BinaryDotExtension = ".bin";
        public const string BinaryFilterExtension = "*.bin";

        /// <summary>
        /// Text file naming
        /// </summary>
        public const string TxtExtension = "txt";
        public const string TxtDotExtension = ".txt";
        public const string TxtFilterExtension = "*.txt";

        /// <summary>
        /// Log file naming
        /// </summary>
        public const string LogExtension = "log";
        public const string LogDotExtension = ".log";
        public const string LogFilterExtension = "*.log";

        /// <summary>
        /// Csv file naming
        /// </summary>
        public const string CsvExtension = "csv";
        public const string CsvDotExtension = ".csv";
        public const string CsvFilterExtension = "*.csv";

        /// <summary>
        /// Jpg file naming
        /// </summary>
        public const string JpgExtension = "jpg";
        /// <summary>
        /// Only this exact text is a case label, so "photo.jpeg" parses to None rather than Jpg.
        /// </summary>
        public const string JpgDotExtension = ".jpg";
        public const string JpgFilterExtension = "*.jpg";

        /// <summary>
        /// Png file naming
        /// </summary>
        public const string PngExtension = "png";
        public const string PngDotExtension = ".png";
        public const string PngFilterExtension = "*.png";

        /// <summary>
        /// Bmp file naming
        /// </summary>
        public const string BmpExtension = "bmp";
        public const string BmpDotExtension = ".bmp";
        public const string BmpFilterExtension = "*.bmp";

        /// <summary>
        /// Xls file naming
        /// </summary>
        public const string XlsExtension = "xls";
        public const string XlsDotExtension = ".xls";
        public const string XlsFilterExtension = "*.xls";

        /// <summary>
        /// Xlsx file naming
        /// </summary>
        public const string XlsxExtension = "xlsx";
        public const string XlsxDotExtension = ".xlsx";
        public const string XlsxFilterExtension = "*.xlsx";

        /// <summary>
        /// Long term recording file naming
        /// </summary>
        public const string LongTermRecordingExtension = "ltr";
        public const string LongTermRecordingDotExtension = ".ltr";
        public const string LongTermRecordingFilterExtension = "*.ltr";

        /// <summary>
        /// Long term recording configuration file naming
        /// </summary>
        public const string LongTermRecordingConfigurationExtension = "ltrc";
        /// <summary>
        /// Matching compares the whole extension string, so "run.ltrc" gives ".ltrc" and maps to
        /// Ltrc, while "run.ltr" maps to Ltr. Ltr belongs to ConfigFiles and
        /// ServiceRequestAttachmentFiles; Ltrc is in no group.
        /// </summary>
        public const string LongTermRecordingConfigurationDotExtension = ".ltrc";
        public const string LongTermRecordingConfigurationFilterExtension = "*.ltrc";

        /// <summary>
        /// Process Data Monitor log file naming
        /// </summary>
        public const string ProcessDataMonitorLogExtension = "pdml";
        public const string ProcessDataMonitorLogDotExtension = ".pdml";
        public const string ProcessDataMonitorLogFilterExtension = "*.pdml";

        /// <summary>
        /// Process Data Monitor configuration file naming
        /// </summary>
        public const string ProcessDataMonitorConfigurationExtension = "pdmc";
        /// <summary>
        /// The pdml and pdmc triplets differ only in the last letter. Pdmc is listed in ConfigFiles
        /// and ServiceRequestAttachmentFiles, while Pdml appears in no group list.
        /// </summary>
        public const string ProcessDataMonitorConfigurationDotExtension = ".pdmc";
        public const string ProcessDataMonitorConfigurationFilterExtension = "*.pdmc";

        /// <summary>
        /// Process Data Monitor definitions file naming
        /// </summary>
        public const string ProcessDataMonitorDefinitionsExtension = "defs";
        public const string ProcessDataMonitorDefinitionsDotExtension = ".defs";
        public const string ProcessDataMonitorDefinitionsFilterExtension = "*.defs";

        /// <summary>
        /// CDT parameter file naming
        /// </summary>
        public const string CdtParameterFileExtension = "cdf";
        /// <summary>
        /// Cdf is listed in CDT_Files, SnapshotAndConfigFiles and ServiceRequestAttachmentFiles.
        /// The cln triplet below maps to FileExtensionType.Cln, which no group lists.
        /// </summary>
        public const string CdtParameterFileDotExtension = ".cdf";
        public const string CdtParameterFileFilterExtension = "*.cdf";

        /// <summary>
        /// CDT parameter clone file naming
        /// </summary>
        public const string CdtParameterCloneFileExtension = "cln";
        public const string CdtParameterCloneFileDotExtension = ".cln";
        public const string CdtParameterCloneFileFilterExtension = "*.cln";

        /// <summary>
        /// CDT database file naming
        /// </summary>
        public const string CdtDatabaseFileExtension = "cdb";
        /// <summary>
        /// Cdb is listed only in CDT_Files, which makes it the one CDT kind that
        /// ServiceRequestAttachmentFiles leaves out.
        /// </summary>
        public const string CdtDatabaseFileDotExtension = ".cdb";
        public const string CdtDatabaseFileFilterExtension = "*.cdb";

        /// <summary>
        /// CDT snapshot file naming
        /// </summary>
        public const string CdtSnapshotFileExtension = "csf";
        public const string CdtSnapshotFileDotExtension = ".csf";
        public const string CdtSnapshotFileFilterExtension = "*.csf";

        /// <summary>
        /// CDT snapshot text file naming
        /// </summary>
        public const string CdtSnapshotTextFileExtension = "cst";
        public const string CdtSnapshotTextFileDotExtension = ".cst";
        public const string CdtSnapshotTextFileFilterExtension = "*.cst";

        /// <summary>
        /// Event logging file naming
        /// </summary>
        public const string EventLogFileExtension = "cdp";
        /// <summary>
        /// Several triplets pair with enum members by extension text, not by name. In every switch
        /// this one pairs with Cdp, LiveViewFile pairs with Alv, CdtSnapshotFile with Csf and
        /// CdtSnapshotTextFile with Cst.
        /// </summary>
        public const string EventLogFileDotExtension = ".cdp";
        public const string EventLogFileFilterExtension = "*.cdp";

        /// <summary>
        /// Zip file naming
        /// </summary>
        public const string ZipFileExtension = "zip";
        public const string ZipFileDotExtension = ".zip";
        public const string ZipFileFilterExtension = "*.zip";

        /// <summary>
        /// Live View file naming
        /// </summary>
        public const string LiveViewFileExtension = "alv";
        public const string LiveViewFileDotExtension = ".alv";
        public const string LiveViewFileFilterExtension = "*.alv";        

        /// <summary>
        /// Doc file naming
        /// </summary>
        public const string DocFileExtension = "doc";
        public const string DocFileDotExtension = ".doc";
        public const string DocFileFilterExtension = "*.doc";

        /// <summary>
        /// Docx file naming
        /// </summary>
        public const string DocxFileExtension = "docx";
        /// <summary>
        /// ".docx" and ".doc" are separate labels matched exactly, so "notes.DOCX" lowers to
        /// ".docx" and yields Docx, never Doc.
        /// </summary>
        public const string DocxFileDotExtension = ".docx";
        public const string DocxFileFilterExtension = "*.docx";

        /// <summary>
        /// Pdf file naming
        /// </summary>
        public const string PdfFileExtension = "pdf";
        public const string PdfFileDotExtension = ".pdf";
        public const string PdfFileFilterExtension = "*.pdf";

        /// <summary>
        /// SAC file naming
        /// </summary>
        public const string SacFileExtension = "sac";
        public const string SacFileDotExtension = ".sac";
        public const string SacFileFilterExtension = "*.sac";

        /// <summary>
        /// Ac1 File Extension
        /// </summary>
        public const string Ac1FileExtension = "AC1";
        /// <summary>
        /// Unlike the other triplets these are upper case. GetFileExtensionType(string) lowers the
        /// extension first, so it matches the literal ".ac1" rather than this constant. The round
        /// trip therefore changes case: "scan.ac1" parses to Ac1, and GetDotExtension(Ac1) returns
        /// ".AC1".
        /// </summary>
        public const string Ac1FileDotExtension = ".AC1";
        public const string Ac1FileFilterExtension = "*.AC1";
        
        /// <summary>
        /// Fup file naming
        /// </summary>
        public const string FupFileExtension = "fup";
        public const string FupFileDotExtension = ".fup";
        public const string FupFileFilterExtension = "*.fup";

        /// <summary>
        /// Resources file naming
        /// </summary>
        public const string ResxFileExtension = "resx";
        public const string ResxFileDotExtension = ".resx";
        public const string ResxFileFilterExtension = "*.resx";

        /// <summary>
        /// CDT license file naming
        /// </summary>
        public const string CdtlicFileExtension = "cdtlic";
        /// <summary>
        /// Paired with the enum member spelled CDTlic in all four switches.
        /// </summary>
        public const string CdtlicFileDotExtension = ".cdtlic";
        public const string CdtlicFileFilterExtension = "*.cdtlic";
        
        /// <summary>
        /// IM2 file naming
        /// </summary>
        public const string IM2FileExtension = "im2";
        public const string IM2FileDotExtension = ".im2";
        public const string IM2FileFilterExtension = "*.im2";

        /// <summary>
        /// SP2 file naming
        /// </summary>
        public const string SP2FileExtension = "sp2";
        public const string SP2FileDotExtension = ".sp2";
        public const string SP2FileFilterExtension = "*.sp2";
        
        /// <summary>
        /// Sima 2.0 network device configuration file extension
        /// </summary>
        public const string EN2FileExtension = "en2";
        public const string EN2FileDotExtension = ".en2";
        public const string EN2FileFilterExtension = "*.en2";

        /// <summary>
        /// Configuration file extension
        /// </summary>
        public const string ConfigFileExtension = "cfg";
        /// <summary>
        /// Maps to FileExtensionType.Cfg. That kind is not in the ConfigFiles group, whose members
        /// are Pdmc, Ltr, Bin and Xml.
        /// </summary>
        public const string ConfigFileDotExtension = ".cfg";
        public const string ConfigFileFilterExtension = "*.cfg";

        /// <summary>
        /// PowerConnect Assistant v3.0 f selection file extension
        /// </summary>
        public const string PcaFileExtension = "pca";
        public const string PcaFileDotExtension = ".pca";
        public const string PcaFileFilterExtension = "*.pca";
        
        /// <summary>
        /// Sima 2.0 devices device configuration file extension
        /// </summary>
        public const string Sima2DeviceDefinitionExtension = "s2dd";
        /// <summary>
        /// Paired with FileExtensionType.S2DD, and the network triplet below with S2ND, in every
        /// switch; PcaFile pairs with PCA the same way.
        /// </summary>
        public const string Sima2DeviceDefinitionDotExtension = ".s2dd";
        public const string Sima2DeviceDefinitionFilterExtension = "*.s2dd";
        
        /// <summary>
        /// Sima 2.0 network configuration file extension
        /// </summary>
        public const string Sima2NetworkDefinitionExtension = "s2nd";
        public const string Sima2NetworkDefinitionDotExtension = ".s2nd";
        public const string Sima2NetworkDefinitionFilterExtension = "*.s2nd";

        /// <summary>
        /// Enhanced metafile (EMF) image file naming
        /// </summary>
        public const string EmfExtension = "emf";
        public const string EmfDotExtension = ".emf";
        public const string EmfFilterExtension = "*.emf";

        /// <summary>
        /// Firmware compatibility configuration file naming
        /// </summary>
        public const string AzcredExtension = "azcred";
        public const string AzcredDotExtension = ".azcred";
        public const string AzcredFilterExtension = "*.azcred";

        /// <summary>
        /// Bdata file naming (a file the firmware compatibility validation reads)
        /// </summary>
        public const string BdataExtension = "bdata";
        public const string BdataDotExtension = ".bdata";
        public const string BdataFilterExtension = "*.bdata";

        /// <summary>
        /// Cdump file naming (a file the firmware compatibility validation reads)
        /// </summary>
        public const string CdumpExtension = "cdump";
        public const string CdumpDotExtension = ".cdump";
        public const string CdumpFilterExtension = "*.cdump";

        /// <summary>
        /// Expands a group into the file kinds it covers. Each call builds a new list, so a caller
        /// may add or remove entries without changing what later calls return. A kind may appear in
        /// several groups, and None yields an empty list rather than null.
        /// </summary>
        public static List<FileExtensionType> GetFileExtensionType(this FileGroupExtensionType fileGroupExtensionType)
        {
            List<FileExtensionType> result;

            // Any group value without a case below, such as an integer cast to the enum, reaches
            // default and throws ArgumentOutOfRangeException.
            switch (fileGroupExtensionType)
            {
                case FileGroupExtensionType.None:
                    // Empty, so ContainedInGroup is false for every kind when the group is None.
                    result = new List<FileExtensionType>();
                    break;

                case FileGroupExtensionType.CDT_Files:
                    // Six kinds, including the general Bin kind and Cdb;
                    // ServiceRequestAttachmentFiles repeats all of them except Cdb.
                    result = new List<FileExtensionType>()
                    {
                        FileExtensionType.Cst,
                        FileExtensionType.Csf,
                        FileExtensionType.Cdf,
                        FileExtensionType.Cdp,
                        FileExtensionType.Bin,
                        FileExtensionType.Cdb
                    };
                    break;

                case FileGroupExtensionType.ImageFiles:
                    // Image kinds only; Emf has its own triplet but is not listed here.
                    result = new List<FileExtensionType>()
                    {
                        FileExtensionType.Bmp,
                        FileExtensionType.Jpg,
                        FileExtensionType.Png
                    };
                    break;

                case FileGroupExtensionType.SnapshotFiles:
                    // Csf and Cst. SnapshotAndConfigFiles repeats these two and adds Cdf.
                    result = new List<FileExtensionType>()
                    {
                        FileExtensionType.Csf,
                        FileExtensionType.Cst
                    };
                    break;

                case FileGroupExtensionType.ConfigFiles:
                    // Bin and Xml are general kinds, so ContainedInGroup(Xml, ConfigFiles) is true
                    // for any name ending in .xml.
                    result = new List<FileExtensionType>()
                    {                        
                        FileExtensionType.Pdmc,
                        FileExtensionType.Ltr,
                        FileExtensionType.Bin,
                        FileExtensionType.Xml,
                    };
                    break;

                case FileGroupExtensionType.SnapshotAndConfigFiles:
                    result = new List<FileExtensionType>()
                    {
                        FileExtensionType.Cst,
                        FileExtensionType.Csf,                        
                        FileExtensionType.Cdf
                    };
                    break;

                case FileGroupExtensionType.ServiceRequestAttachmentFiles:
                    // Fourteen kinds: the union of SnapshotAndConfigFiles (3), ImageFiles (3) and
                    // ConfigFiles (4), plus Cdp, Pdf, Doc and Docx.
                    result = new List<FileExtensionType>()
                    {
                        FileExtensionType.Cst,
                        FileExtensionType.Csf,
                        FileExtensionType.Cdf,
                        FileExtensionType.Cdp,                        
                        FileExtensionType.Bmp,
                        FileExtensionType.Jpg,
                        FileExtensionType.Png,
                        FileExtensionType.Pdf,
                        FileExtensionType.Doc,
                        FileExtensionType.Docx,
                        FileExtensionType.Pdmc,
                        FileExtensionType.Ltr,             
                        FileExtensionType.Bin,
                        FileExtensionType.Xml
                    };
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(fileGroupExtensionType), fileGroupExtensionType, null);
            }

            return result;
        }

        /// <summary>
        /// Tests whether a kind belongs to a group by building the group's list and searching it
        /// linearly, so each call allocates a new list.
        /// </summary>
        public static bool ContainedInGroup(this FileExtensionType fileExtType, FileGroupExtensionType fileGroupExtType)
        {
            // Example: ContainedInGroup(Bin, CDT_Files) and ContainedInGroup(Bin, ConfigFiles) are
            // both true, and ContainedInGroup(Cdb, ServiceRequestAttachmentFiles) is false. An
            // unlisted group value throws from GetFileExtensionType before Contains runs.
            return fileGroupExtType.GetFileExtensionType().Contains(fileExtType);            
        }


        /// <summary>
        /// Classifies a file name or path by its last extension alone, ignoring letter case; no
        /// file access happens. Any extension not matched below, including a missing one, gives
        /// None rather than an exception, so this method never returns All.
        /// </summary>
        public static FileExtensionType GetFileExtensionType(this string fileName)
        {   
            // Null and empty names return None before Path.GetExtension is reached.
            if(string.IsNullOrEmpty(fileName))
            {
                return FileExtensionType.None;
            }

            // Path.GetExtension keeps the dot and takes only the text after the last dot of the
            // final path segment. "logs/run.2.PDML" gives ".PDML", lowered to ".pdml".
            // "v1.0/readme" gives an empty string, which matches no case.
            var extension = Path.GetExtension(fileName).ToLower();

            FileExtensionType result;

            // The case labels are the dotted constants, so they must stay lower case to match the
            // lowered text.
            switch (extension)
            {
                case FileExtensions.XmlDotExtension:
                    result = FileExtensionType.Xml;
                    break;

                case FileExtensions.BinaryDotExtension:
                    result = FileExtensionType.Bin;
                    break;

                case FileExtensions.TxtDotExtension:
                    result = FileExtensionType.Txt;
                    break;

                case FileExtensions.LogDotExtension:
                    result = FileExtensionType.Log;
                    break;

                case FileExtensions.CsvDotExtension:
                    result = FileExtensionType.Csv;
                    break;

                case FileExtensions.JpgDotExtension:
                    result = FileExtensionType.Jpg;
                    break;

                case FileExtensions.PngDotExtension:
                    result = FileExtensionType.Png;
                    break;

                case FileExtensions.BmpDotExtension:
                    result = FileExtensionType.Bmp;
                    break;

                case FileExtensions.XlsDotExtension:
                    result = FileExtensionType.Xls;
                    break;

                case FileExtensions.XlsxDotExtension:
                    result = FileExtensionType.Xlsx;
                    break;

                case FileExtensions.LongTermRecordingDotExtension:
                    result = FileExtensionType.Ltr;
                    break;

                case FileExtensions.LongTermRecordingConfigurationDotExtension:
                    result = FileExtensionType.Ltrc;
                    break;

                case FileExtensions.ProcessDataMonitorLogDotExtension:
                    result = FileExtensionType.Pdml;
                    break;

                case FileExtensions.ProcessDataMonitorConfigurationDotExtension:
                    result = FileExtensionType.Pdmc;
                    break;

                case FileExtensions.CdtParameterFileDotExtension:
                    result = FileExtensionType.Cdf;
                    break;

                case FileExtensions.CdtDatabaseFileDotExtension:
                    result = FileExtensionType.Cdb;
                    break;

                case FileExtensions.CdtSnapshotFileDotExtension:
                    result = FileExtensionType.Csf;
                    break;

                case FileExtensions.CdtSnapshotTextFileDotExtension:
                    result = FileExtensionType.Cst;
                    break;

                case FileExtensions.EventLogFileDotExtension:
                    result = FileExtensionType.Cdp;
                    break;

                case FileExtensions.ZipFileDotExtension:
                    result = FileExtensionType.Zip;
                    break;

                case FileExtensions.LiveViewFileDotExtension:
                    result = FileExtensionType.Alv;
                    break;

                case FileExtensions.DocFileDotExtension:
                    result = FileExtensionType.Doc;
                    break;

                case FileExtensions.DocxFileDotExtension:
                    result = FileExtensionType.Docx;
                    break;

                case FileExtensions.PdfFileDotExtension:
                    result = FileExtensionType.Pdf;
                    break;

                case FileExtensions.SacFileDotExtension:
                    result = FileExtensionType.Sac;
                    break;

                // A literal is used here because Ac1FileDotExtension is ".AC1", which the lowered
                // extension can never equal.
                case ".ac1":
                    result = FileExtensionType.Ac1;
                    break;

                case FileExtensions.FupFileDotExtension:
                    result = FileExtensionType.Fup;
                    break;

                case FileExtensions.ResxFileDotExtension:
                    result = FileExtensionType.Resx;
                    break;

                // Maps the cdtlic extension to the enum member spelled CDTlic.
                case FileExtensions.CdtlicFileDotExtension:
                    result = FileExtensionType.CDTlic;
                    break;

                case FileExtensions.CdtParameterCloneFileDotExtension:
                    result = FileExtensionType.Cln;
                    break;

                case FileExtensions.IM2FileDotExtension:
                    result = FileExtensionType.IM2;
                    break;

                case FileExtensions.SP2FileDotExtension:
                    result = FileExtensionType.SP2;
                    break;

                case FileExtensions.EN2FileDotExtension:
                    result = FileExtensionType.EN2;
                    break;

                case FileExtensions.ConfigFileDotExtension:
                    result = FileExtensionType.Cfg;
                    break;

                case FileExtensions.PcaFileDotExtension:
                    result = FileExtensionType.PCA;
                    break;

                case FileExtensions.Sima2DeviceDefinitionDotExtension:
                    result = FileExtensionType.S2DD;
                    break;

                case FileExtensions.Sima2NetworkDefinitionDotExtension:
                    result = FileExtensionType.S2ND;
                    break;

                case FileExtensions.EmfDotExtension:
                    result = FileExtensionType.Emf;
                    break;

                case FileExtensions.AzcredDotExtension:
                    result = FileExtensionType.Azcred;
                    break;

                case FileExtensions.BdataDotExtension:
                    result = FileExtensionType.Bdata;
                    break;

                case FileExtensions.CdumpDotExtension:
                    result = FileExtensionType.Cdump;
                    break;

                // Unmatched text lands here: "map.defs" and "pack.tar.gz" (extension ".gz") both
                // return None.
                default:
                    result = FileExtensionType.None;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the bare extension without a dot. None gives an empty string and All gives "*";
        /// every other listed kind returns its constant, so Ac1 comes back upper case as "AC1".
        /// </summary>
        public static string GetExtension(this FileExtensionType fileExtensionType)
        {
            string result;

            // A kind with no case below reaches default and throws ArgumentOutOfRangeException, so
            // a new enum member needs a case here as well as in the two sibling switches.
            switch (fileExtensionType)
            {
                case FileExtensionType.None:
                    // Empty rather than null, so callers can concatenate the result without a null
                    // check.
                    result = string.Empty;
                    break;

                case FileExtensionType.All:
                    // A lone "*", not "*.*"; the filter form comes from GetFilterExtension.
                    result = FileExtensions.AllFileTypesExtension;
                    break;

                case FileExtensionType.Xml:
                    result = FileExtensions.XmlExtension;
                    break;

                case FileExtensionType.Bin:
                    result = FileExtensions.BinaryExtension;
                    break;

                case FileExtensionType.Txt:
                    result = FileExtensions.TxtExtension;
                    break;

                case FileExtensionType.Log:
                    result = FileExtensions.LogExtension;
                    break;

                case FileExtensionType.Csv:
                    result = FileExtensions.CsvExtension;
                    break;

                case FileExtensionType.Jpg:
                    result = FileExtensions.JpgExtension;
                    break;

                case FileExtensionType.Png:
                    result = FileExtensions.PngExtension;
                    break;

                case FileExtensionType.Bmp:
                    result = FileExtensions.BmpExtension;
                    break;

                case FileExtensionType.Xls:
                    result = FileExtensions.XlsExtension;
                    break;

                case FileExtensionType.Xlsx:
                    result = FileExtensions.XlsxExtension;
                    break;

                case FileExtensionType.Ltr:
                    result = FileExtensions.LongTermRecordingExtension;
                    break;

                case FileExtensionType.Ltrc:
                    result = FileExtensions.LongTermRecordingConfigurationExtension;
                    break;

                case FileExtensionType.Pdml:
                    result = FileExtensions.ProcessDataMonitorLogExtension;
                    break;

                case FileExtensionType.Pdmc:
                    result = FileExtensions.ProcessDataMonitorConfigurationExtension;
                    break;

                case FileExtensionType.Cdf:
                    result = FileExtensions.CdtParameterFileExtension;
                    break;

                case FileExtensionType.Cdb:
                    result = FileExtensions.CdtDatabaseFileExtension;
                    break;

                case FileExtensionType.Csf:
                    result = FileExtensions.CdtSnapshotFileExtension;
                    break;

                case FileExtensionType.Cst:
                    result = FileExtensions.CdtSnapshotTextFileExtension;
                    break;

                case FileExtensionType.Cdp:
                    result = FileExtensions.EventLogFileExtension;
                    break;

                case FileExtensionType.Zip:
                    result = FileExtensions.ZipFileExtension;
                    break;

                case FileExtensionType.Alv:
                    result = FileExtensions.LiveViewFileExtension;
                    break;

                case FileExtensionType.Doc:
                    result = FileExtensions.DocFileExtension;
                    break;

                case FileExtensionType.Docx:
                    result = FileExtensions.DocxFileExtension;
                    break;

                case FileExtensionType.Pdf:
                    result = FileExtensions.PdfFileExtension;
                    break;

                case FileExtensionType.Sac:
                    result = FileExtensions.SacFileExtension;
                    break;

                case FileExtensionType.Ac1:
                    result = FileExtensions.Ac1FileExtension;
                    break;

                case FileExtensionType.Fup:
                    result = FileExtensions.FupFileExtension;
                    break;

                case FileExtensionType.Resx:
                    result = FileExtensions.ResxFileExtension;
                    break;

                case FileExtensionType.CDTlic:
                    result = FileExtensions.CdtlicFileExtension;
                    break;

                case FileExtensionType.Cln:
                    result = FileExtensions.CdtParameterCloneFileExtension;
                    break;

                case FileExtensionType.IM2:
                    result = FileExtensions.IM2FileExtension;
                    break;

                case FileExtensionType.SP2:
                    result = FileExtensions.SP2FileExtension;
                    break;

                case FileExtensionType.EN2:
                    result = FileExtensions.EN2FileExtension;
                    break;

                case FileExtensionType.Cfg:
                    result = FileExtensions.ConfigFileExtension;
                    break;

                case FileExtensionType.PCA:
                    result = FileExtensions.PcaFileExtension;
                    break;
                
                case FileExtensionType.S2DD:
                    result = FileExtensions.Sima2DeviceDefinitionExtension;
                    break;

                case FileExtensionType.S2ND:
                    result = FileExtensions.Sima2NetworkDefinitionExtension;
                    break;          

                case FileExtensionType.Emf:
                    result = FileExtensions.EmfExtension;
                    break;

                case FileExtensionType.Azcred:
                    result = FileExtensions.AzcredExtension;
                    break;

                case FileExtensionType.Bdata:
                    result = FileExtensions.BdataExtension;
                    break;

                case FileExtensionType.Cdump:
                    result = FileExtensions.CdumpExtension;
                    break;

                // Reached by enum values that have no case above, including integers cast to the
                // enum.
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileExtensionType), fileExtensionType, null);
            }
            
            return result;
        }

        /// <summary>
        /// Returns the dotted form, which is the same text GetFileExtensionType(string) matches.
        /// For the lower-case kinds a parse and this call reproduce the lowered extension:
        /// "Photo.JPG" gives Jpg, then ".jpg".
        /// </summary>
        public static string GetDotExtension(this FileExtensionType fileExtensionType)
        {
            string result;

            switch (fileExtensionType)
            {
                // None gives an empty string, the same text Path.GetExtension returns for a name
                // without an extension.
                case FileExtensionType.None:
                    result = string.Empty;
                    break;

                // All gives ".*", which GetFileExtensionType(string) would classify as None, not
                // All.
                case FileExtensionType.All:
                    result = FileExtensions.AllFileTypesDotExtension;
                    break;

                case FileExtensionType.Xml:
                    result = FileExtensions.XmlDotExtension;
                    break;

                case FileExtensionType.Bin:
                    result = FileExtensions.BinaryDotExtension;
                    break;
                
                case FileExtensionType.Txt:
                    result = FileExtensions.TxtDotExtension;
                    break;

                case FileExtensionType.Log:
                    result = FileExtensions.LogDotExtension;
                    break;

                case FileExtensionType.Csv:
                    result = FileExtensions.CsvDotExtension;
                    break;

                case FileExtensionType.Jpg:
                    result = FileExtensions.JpgDotExtension;
                    break;

                case FileExtensionType.Png:
                    result = FileExtensions.PngDotExtension;
                    break;

                case FileExtensionType.Bmp:
                    result = FileExtensions.BmpDotExtension;
                    break;

                case FileExtensionType.Xls:
                    result = FileExtensions.XlsDotExtension;
                    break;

                case FileExtensionType.Xlsx:
                    result = FileExtensions.XlsxDotExtension;
                    break;

                case FileExtensionType.Ltr:
                    result = FileExtensions.LongTermRecordingDotExtension;
                    break;

                case FileExtensionType.Ltrc:
                    result = FileExtensions.LongTermRecordingConfigurationDotExtension;
                    break;

                case FileExtensionType.Pdml:
                    result = FileExtensions.ProcessDataMonitorLogDotExtension;
                    break;

                case FileExtensionType.Pdmc:
                    result = FileExtensions.ProcessDataMonitorConfigurationDotExtension;
                    break;

                case FileExtensionType.Cdf:
                    result = FileExtensions.CdtParameterFileDotExtension;
                    break;

                case FileExtensionType.Cdb:
                    result = FileExtensions.CdtDatabaseFileDotExtension;
                    break;

                case FileExtensionType.Csf:
                    result = FileExtensions.CdtSnapshotFileDotExtension;
                    break;

                case FileExtensionType.Cst:
                    result = FileExtensions.CdtSnapshotTextFileDotExtension;
                    break;

                case FileExtensionType.Cdp:
                    result = FileExtensions.EventLogFileDotExtension;
                    break;

                case FileExtensionType.Zip:
                    result = FileExtensions.ZipFileDotExtension;
                    break;

                case FileExtensionType.Alv:
                    result = FileExtensions.LiveViewFileDotExtension;
                    break;

                case FileExtensionType.Doc:
                    result = FileExtensions.DocFileDotExtension;
                    break;

                case FileExtensionType.Docx:
                    result = FileExtensions.DocxFileDotExtension;
                    break;

                case FileExtensionType.Pdf:
                    result = FileExtensions.PdfFileDotExtension;
                    break;

                case FileExtensionType.Sac:
                    result = FileExtensions.SacFileDotExtension;
                    break;
                
                // Returns ".AC1" in upper case, even though parsing lowers its input and uses a
                // lower-case literal.
                case FileExtensionType.Ac1:
                    result = FileExtensions.Ac1FileDotExtension;
                    break;

                case FileExtensionType.Fup:
                    result = FileExtensions.FupFileDotExtension;
                    break;

                case FileExtensionType.Resx:
                    result = FileExtensions.ResxFileDotExtension;
                    break;

                case FileExtensionType.CDTlic:
                    result = FileExtensions.CdtlicFileDotExtension;
                    break;

                case FileExtensionType.Cln:
                    result = FileExtensions.CdtParameterCloneFileDotExtension;
                    break;

                case FileExtensionType.IM2:
                    result = FileExtensions.IM2FileDotExtension;
                    break;

                case FileExtensionType.SP2:
                    result = FileExtensions.SP2FileDotExtension;
                    break;

                case FileExtensionType.EN2:
                    result = FileExtensions.EN2FileDotExtension;
                    break;

                case FileExtensionType.Cfg:
                    result = FileExtensions.ConfigFileDotExtension;
                    break;

                case FileExtensionType.PCA:
                    result = FileExtensions.PcaFileDotExtension;
                    break;
                
                case FileExtensionType.S2DD:
                    result = FileExtensions.Sima2DeviceDefinitionDotExtension;
                    break;

                case FileExtensionType.S2ND:
                    result = FileExtensions.Sima2NetworkDefinitionDotExtension;
                    break;            

                case FileExtensionType.Emf:
                    result = FileExtensions.EmfDotExtension;
                    break;

                case FileExtensionType.Azcred:
                    result = FileExtensions.AzcredDotExtension;
                    break;

                case FileExtensionType.Bdata:
                    result = FileExtensions.BdataDotExtension;
                    break;

                case FileExtensionType.Cdump:
                    result = FileExtensions.CdumpDotExtension;
                    break;

                // As in GetExtension, an enum value without a case throws here rather than
                // returning a default string.
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileExtensionType), fileExtensionType, null);
            }
            
            return result;
        }

        /// <summary>
        /// Returns the wildcard pattern, "*" plus the dotted form: Png gives "*.png". None gives an
        /// empty string and All gives "*.*". The cases mirror GetExtension and GetDotExtension one
        /// for one.
        /// </summary>
        public static string GetFilterExtension(this FileExtensionType fileExtensionType)
        {
            string result;

            switch (fileExtensionType)
            {
                // An empty string, not "*.*", so a caller asking for None gets no pattern at all.
                case FileExtensionType.None:
                    result = string.Empty;
                    break;

                // "*.*" matches any name containing a dot in the common wildcard reading, unlike
                // the bare "*" that GetExtension returns for All.
                case FileExtensionType.All:
                    result = FileExtensions.AllFileTypesFilterExtension;
                    break;

                case FileExtensionType.Xml:
                    result = FileExtensions.XmlFilterExtension;
                    break;

                case FileExtensionType.Bin:
                    result = FileExtensions.BinaryFilterExtension;
                    break;

                case FileExtensionType.Txt:
                    result = FileExtensions.TxtFilterExtension;
                    break;

                case FileExtensionType.Log:
                    result = FileExtensions.LogFilterExtension;
                    break;

                case FileExtensionType.Csv:
                    result = FileExtensions.CsvFilterExtension;
                    break;

                case FileExtensionType.Jpg:
                    result = FileExtensions.JpgFilterExtension;
                    break;

                case FileExtensionType.Png:
                    result = FileExtensions.PngFilterExtension;
                    break;

                case FileExtensionType.Bmp:
                    result = FileExtensions.BmpFilterExtension;
                    break;

                case FileExtensionType.Xls:
                    result = FileExtensions.XlsFilterExtension;
                    break;

                case FileExtensionType.Xlsx:
                    result = FileExtensions.XlsxFilterExtension;
                    break;

                case FileExtensionType.Ltr:
                    result = FileExtensions.LongTermRecordingFilterExtension;
                    break;

                case FileExtensionType.Ltrc:
                    result = FileExtensions.LongTermRecordingConfigurationFilterExtension;
                    break;

                case FileExtensionType.Pdml:
                    result = FileExtensions.ProcessDataMonitorLogFilterExtension;
                    break;

                case FileExtensionType.Pdmc:
                    result = FileExtensions.ProcessDataMonitorConfigurationFilterExtension;
                    break;

                case FileExtensionType.Cdf:
                    result = FileExtensions.CdtParameterFileFilterExtension;
                    break;

                case FileExtensionType.Cdb:
                    result = FileExtensions.CdtDatabaseFileFilterExtension;
                    break;
                
                case FileExtensionType.Csf:
                    result = FileExtensions.CdtSnapshotFileFilterExtension;
                    break;

                case FileExtensionType.Cst:
                    result = FileExtensions.CdtSnapshotTextFileFilterExtension;
                    break;

                case FileExtensionType.Cdp:
                    result = FileExtensions.EventLogFileFilterExtension;
                    break;

                case FileExtensionType.Zip:
                    result = FileExtensions.ZipFileFilterExtension;
                    break;

                case FileExtensionType.Alv:
                    result = FileExtensions.LiveViewFileFilterExtension;
                    break;

                case FileExtensionType.Doc:
                    result = FileExtensions.DocFileFilterExtension;
                    break;

                case FileExtensionType.Docx:
                    result = FileExtensions.DocxFileFilterExtension;
                    break;

                case FileExtensionType.Pdf:
                    result = FileExtensions.PdfFileFilterExtension;
                    break;

                case FileExtensionType.Sac:
                    result = FileExtensions.SacFileFilterExtension;
                    break;

                // Gives "*.AC1", following the upper-case constant rather than the lower-case text
                // that parsing matches.
                case FileExtensionType.Ac1:
                    result = FileExtensions.Ac1FileFilterExtension;
                    break;

                case FileExtensionType.Fup:
                    result = FileExtensions.FupFileFilterExtension;
                    break;

                case FileExtensionType.Resx:
                    result = FileExtensions.ResxFileFilterExtension;
                    break;

                case FileExtensionType.CDTlic:
                    result = FileExtensions.CdtlicFileFilterExtension;
                    break;

                case FileExtensionType.Cln:
                    result = FileExtensions.CdtParameterCloneFileFilterExtension;
                    break;

                case FileExtensionType.IM2:
                    result = FileExtensions.IM2FileFilterExtension;
                    break;

                case FileExtensionType.SP2:
                    result = FileExtensions.SP2FileFilterExtension;
                    break;

                case FileExtensionType.EN2:
                    result = FileExtensions.EN2FileFilterExtension;
                    break;

                case FileExtensionType.Cfg:
                    result = FileExtensions.ConfigFileFilterExtension;
                    break;

                case FileExtensionType.PCA:
                    result = FileExtensions.PcaFileFilterExtension;
                    break;

                case FileExtensionType.S2DD:
                    result = FileExtensions.Sima2DeviceDefinitionFilterExtension;
                    break;
                
                case FileExtensionType.S2ND:
                    result = FileExtensions.Sima2NetworkDefinitionFilterExtension;
                    break;

                case FileExtensionType.Emf:
                    result = FileExtensions.EmfFilterExtension;
                    break;

                case FileExtensionType.Azcred:
                    result = FileExtensions.AzcredFilterExtension;
                    break;

                case FileExtensionType.Bdata:
                    result = FileExtensions.BdataFilterExtension;
                    break;

                case FileExtensionType.Cdump:
                    result = FileExtensions.CdumpFilterExtension;
                    break;
                               

                // Throws ArgumentOutOfRangeException for any enum value missing a case above,
                // reporting the offending value.
                default:
                    throw new ArgumentOutOfRangeException(nameof(fileExtensionType), fileExtensionType, null);
            }
            
            return result;
        }
    }
}
