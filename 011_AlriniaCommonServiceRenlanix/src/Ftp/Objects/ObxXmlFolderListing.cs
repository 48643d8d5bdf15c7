using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace Alrinia.Common.Service.Renlanix.Ftp.Objects
{
    /// <summary>
    /// Maps the absolute-path element of a folder listing.
    /// </summary>
    public class AbsolutePath
    {
        [XmlAttribute("folder")]
        public string RawFolder { get; set; }

        public string Folder { get {
            // TrimStart strips any leading run of these characters, not a literal prefix:
            // "nand:/x" becomes "/x". A null or empty RawFolder is returned unchanged.
            char[] trimChars = new char[] { 'n', 'a', 'n', 'd', ':' };
            if (String.IsNullOrEmpty(RawFolder))
            {
                return (RawFolder);
            }
            return RawFolder.TrimStart(trimChars);
        } }
    }

    /// <summary>
    /// One entry of a folder listing. Values are held as the raw attribute strings, so
    /// serialization writes back exactly what was read; the typed properties convert on access.
    /// </summary>
    public class FileInfo
    {
        public FileInfo()
        {
            Name = "";
        }

        /// <summary>
        /// A null source returns at once and leaves every property null, including Name, which the
        /// default constructor would set to an empty string.
        /// </summary>
        public FileInfo(FileInfo srcObj)
        {
            if (srcObj == null)
            {
                return;
            }

            Name = srcObj.Name;
            XmlModified = srcObj.XmlModified;
            XmlCreated = srcObj.XmlCreated;
            XmlSize = srcObj.XmlSize;
            Accessed = srcObj.Accessed;
            UserPerm = srcObj.UserPerm;
            GroupPerm = srcObj.GroupPerm;
            OtherPerm = srcObj.OtherPerm;
            Owner = srcObj.Owner;
            Group = srcObj.Group;
            Type = srcObj.Type;
            XmlLang = srcObj.XmlLang;
        }

        /// <summary>
        /// Dates and sizes are stored through their string forms. This overload formats created;
        /// the next one keeps the string as given.
        /// </summary>
        public FileInfo(string name, DateTime created, uint size)
        {
            Name = name;
            Created = created;
            Size = size;
        }

        public FileInfo(string name, string created, uint size)
        {
            Name = name;
            XmlCreated = created;
            Size = size;
        }

        /// <summary>
        /// The name attribute is required. It specifies the name of the folder being returned.
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// The modified element specifies the UTC time (ISO 8601 format) the folder contents were last modified.
        /// </summary>
        [XmlAttribute("modified")]
        public string XmlModified { get; set; }

        /// <summary>
        /// Returns default(DateTime) for a null or unparsable value instead of throwing. The
        /// expected form is a four-digit year, month, day, a literal T, hour, minute, second and a
        /// literal Z, parsed with the invariant culture.
        /// </summary>
        [XmlIgnore]
        public DateTime Modified {
            get {
                DateTime result;
                if (XmlModified == null)
                {
                    result = new DateTime();
                    return result;
                }
                try
                {
                    result = DateTime.ParseExact(XmlModified, "yyyyMMddTHHmmssZ", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                    result = result.ToUniversalTime();
                }
                catch (Exception)
                {
                    DateTime temp;
                    temp = new DateTime();
                    result = temp;
                }
                return result;
            }
            // A formatting failure is swallowed and leaves XmlModified unchanged.
            set {
                try
                {
                    XmlModified = value.ToString("yyyyMMddTHHmmssZ");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The created element specifies the UTC time (ISO 8601 format) the folder contents were created.
        /// </summary>
        [XmlAttribute("created")]
        public string XmlCreated { get; set; }

        /// <summary>
        /// There is no explicit null check here. A null XmlCreated makes ParseExact throw, and the
        /// catch turns that into default(DateTime) as well.
        /// </summary>
        [XmlIgnore]
        public DateTime Created {
            get {
                DateTime result;
                try
                {
                    result = DateTime.ParseExact(XmlCreated, "yyyyMMddTHHmmssZ", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                    result = result.ToUniversalTime();
                }
                catch (Exception)
                {
                    DateTime temp;
                    temp = new DateTime();
                    result = temp;
                }
                return result;
            }
            set {
                try
                {
                    XmlCreated = value.ToString("yyyyMMddTHHmmssZ");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The size attribute specifies the size (in bytes) of the file.
        /// </summary>
        [XmlAttribute("size")]
        public string XmlSize { get; set; }

        /// <summary>
        /// A null XmlSize reads as 0. A non-numeric or negative value throws instead of returning
        /// 0.
        /// </summary>
        [XmlIgnore]
        public uint Size { get { return Convert.ToUInt32(XmlSize); } set { XmlSize = value.ToString(); } }


        /// <summary>
        /// The accessed element specifies the UTC time (ISO 8601 format) the folder was last accessed.
        /// </summary>
        [XmlAttribute("accessed")]
        public string Accessed { get; set; }

        /// <summary>
        /// The user-perm element specifies the permissions bits set for the user of the folder.
        /// </summary>
        [XmlAttribute("user-perm")]
        public string UserPerm { get; set; }

        /// <summary>
        /// The group-perm element specifies the permissions bits set for the group of the folder.
        /// </summary>
        [XmlAttribute("group-perm")]
        public string GroupPerm { get; set; }

        /// <summary>
        /// The other-perm element specifies the permissions bits set for the other of the folder.
        /// </summary>
        [XmlAttribute("other-perm")]
        public string OtherPerm { get; set; }

        /// <summary>
        /// The owner element specifies the owner of the file.
        /// </summary>
        [XmlAttribute("owner")]
        public string Owner { get; set; }

        /// <summary>
        /// The group element specifies the group of the file.
        /// </summary>
        [XmlAttribute("group")]
        public string Group { get; set; }

        /// <summary>
        /// The type element specifies the type of file. The following types are defined:
        /// - 0 - Folder
        /// - 1 - Device
        /// - 2 - Service
        /// - 3 - DSP
        /// - 4 - MPU
        /// - 5 - File
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// The xml:lang provides UTF-8 code indicating the language being used to express textual information in the file.
        /// </summary>
        [XmlAttribute("xml:lang")]
        public string XmlLang { get; set; }
    }

    /// <summary>
    /// Has the same attributes as a file and is serialized under the folder element. The
    /// constructors first run the parameterless base constructor, which sets Name to empty before
    /// it is overwritten.
    /// </summary>
    public class FolderInfo : FileInfo
    {
        public FolderInfo() : base() { }

        public FolderInfo(string name, DateTime created)
        {
            Name = name;
            Created = created;
        }

        public FolderInfo(string name, string created)
        {
            Name = name;
            XmlCreated = created;
        }
    }

    /// <summary>
    /// Root of the listing XML a device returns. The arrays start empty, so Folders and FileInfos
    /// are non-null on a fresh instance.
    /// </summary>
    [XmlRoot("folder-listing")]
    public class ObxFolderListing
    {
        private FolderInfo[] m_Folder;
        private FileInfo[] m_FileInfos;

        public ObxFolderListing()
        {
            m_Folder = new FolderInfo[0];
            m_FileInfos = new FileInfo[0];
            Version = "1.0";
            ParentFolder = null;
        }

        /// <summary>
        /// version attribute is required and specifies the XML version; 1.0 only version currently supported
        /// </summary>
        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// Each folder is returned as a folder element. There may be zero or more folders returned. 
        /// The name attribute is required. It specifies the name of the folder being returned. Additional elements 
        /// may be present depending upon the type of listing requested.
        /// </summary>
        [XmlElement("folder")]
        public FolderInfo[] Folders
        {
            get { return m_Folder; }

            set { m_Folder = value; }
        }

        /// <summary>
        /// the parent-folder element is used to specify this is not the root level folder for the 
        /// file system if the file system has more then one root folder
        /// </summary>
        [XmlElement("parent-folder")]
        public string ParentFolder { get; set; }

        /// <summary>
        /// An empty parent-folder element still counts as a parent; only a missing element leaves
        /// ParentFolder null.
        /// </summary>
        public bool HasParentFolder => ParentFolder != null;

        /// <summary>
        /// The absolute-path element indicate whether a specified path is relative to the folder space or to the root folder.
        /// </summary>
        [XmlElement("absolute-path")]
        public AbsolutePath AbsolutePath { get; set; }

        /// <summary>
        /// Each file is returned as a file element. There may be zero or more files returned. 
        /// The name attribute is required. It specifies the name of the file being returned. 
        /// Additional elements may be present depending upon the type of listing requested.
        /// </summary>
        [XmlElement("file")]
        public FileInfo[] FileInfos
        {
            get { return m_FileInfos; }

            set { m_FileInfos = value; }
        }

        /// <summary>
        /// Deserializes arrData into a temporary instance and copies every mapped property onto
        /// this one. On failure the raw bytes are logged and the exception is rethrown.
        /// </summary>
        public void Convert(byte[] arrData)
        {
            StreamReader stReader = null;
            try
            {
                if (!Directory.Exists(Environment.CurrentDirectory)) Directory.CreateDirectory(Environment.CurrentDirectory);

                // Parse XML
                MemoryStream mstream;
                mstream = new MemoryStream();

                stReader = new StreamReader(mstream, System.Text.Encoding.UTF8);

                // skip weird zero frame at the beginning
                int offsetToXml = FindXmlStartOffset(arrData);

                // Only the bytes from the first '<' on are written, so leading non-XML bytes never
                // reach the parser.
                mstream.Write(arrData, offsetToXml, arrData.Length - offsetToXml);

                mstream.Flush();
                // Rewind after writing; otherwise the reader starts at the end of the stream and
                // sees no XML.
                mstream.Seek(0, SeekOrigin.Begin);

                XmlSerializer xSerializer = new XmlSerializer(typeof(ObxFolderListing));
                ObxFolderListing struData = xSerializer.Deserialize(stReader) as ObxFolderListing;

                FileInfos = struData.FileInfos;
                Folders = struData.Folders;
                ParentFolder = struData.ParentFolder;
                Version = struData.Version;
                AbsolutePath = struData.AbsolutePath;


                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Each byte is cast straight to a char, not decoded as UTF-8, so multi-byte
                // characters appear as several characters in the log.
                foreach (byte b in arrData) { sb.Append((char)b); }

                DEBUG.WriteLine(sb.ToString(), System.Diagnostics.TraceLevel.Info);
            }
            catch (Exception)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                foreach (byte b in arrData) { sb.Append((char)b); }

                DEBUG.WriteLine("ObxFolderListing-Exception:");
                DEBUG.WriteLine(sb.ToString(), System.Diagnostics.TraceLevel.Info);

                throw;
            }
            finally
            {
                // Closing the reader also disposes the MemoryStream it wraps.
                if (stReader != null) stReader.Close();
            }
        }

        /// <summary>
        /// Find <, begin of xml
        /// </summary>
        /// <param name="arrData"></param>
        /// <returns></returns>
        private int FindXmlStartOffset(byte[] arrData)
        {
            if (arrData == null)
            {
                throw new ArgumentNullException(nameof(arrData));
            }
            // Index of the first 0x3C byte ('<'). If none is found, the whole buffer is passed on.
            // Example: 00 00 3C ... gives 2.
            var returnValue = Array.FindIndex(arrData, el => el == '<');
            return returnValue >= 0 ? returnValue : 0;
        }
    }

    /// <summary>
    /// Static variant that returns a new listing instead of filling an existing one, and parses
    /// through an XmlReader with DTDs ignored.
    /// </summary>
    public class ObxFolderListingFactory
    {
        static readonly Logging.ILogger Logger = Logging.LoggerManager.GetLogger("ObxFolderListingFactory");
        /// <summary>
        /// Find <, begin of xml
        /// </summary>
        /// <param name="arrData"></param>
        /// <returns></returns>
        private static int FindXmlStartOffset(byte[] arrData)
        {
            if (arrData == null)
            {
                throw new ArgumentNullException(nameof(arrData));
            }
            var returnValue = Array.FindIndex(arrData, el => el == '<');
            return returnValue >= 0 ? returnValue : 0;
        }

        public static ObxFolderListing Convert(byte[] arrData)
        {
            StreamReader stReader = null;
            try
            {
                // Dumps the raw input at debug level before parsing, so it is logged even when
                // parsing then fails.
                ByteArryToLogger(Logger, arrData);

                // Parse XML
                MemoryStream mstream = new MemoryStream();

                var encoding = System.Text.Encoding.UTF8;
                stReader = new StreamReader(mstream, encoding);

                // skip weird zero frame at the beginning
                int offsetToXml = FindXmlStartOffset(arrData);

                mstream.Write(arrData, offsetToXml, arrData.Length - offsetToXml);

                mstream.Flush();
                mstream.Seek(0, SeekOrigin.Begin);

                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                // With XmlReader's default settings a DOCTYPE throws; Ignore skips it so a listing
                // carrying one still parses.
                xmlReaderSettings.DtdProcessing = DtdProcessing.Ignore;

                ObxFolderListing folderListing;

                using (var xmlReader = XmlReader.Create(stReader, xmlReaderSettings))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ObxFolderListing));
                    folderListing = serializer.Deserialize(xmlReader) as ObxFolderListing;
                }

                // Null only if the deserialized root is not an ObxFolderListing; callers must
                // handle a null return.
                if (folderListing == null) return null;

                var sb = new System.Text.StringBuilder();

                foreach (byte b in arrData)
                { sb.Append((char)b); }

                return folderListing;
            }
            catch (Exception)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                Logger.LogError($"exception while parsing folder listining");

                foreach (byte b in arrData) { sb.Append((char)b); }
                // A bare throw keeps the original stack trace.
                throw;
            }
            finally
            {
                stReader?.Close();
            }
        }

        /// <summary>
        /// Logs the byte count, then the data as hex lines of 32 bytes, then the same blocks as
        /// UTF-8 text.
        /// </summary>
        private static void ByteArryToLogger(Logging.ILogger logger,byte[] arrData)
        {
            var count = arrData.Length;
            logger.LogDebug($"{count}");

            //check if everything can be converted to readable string
            var hexstr = new System.Text.StringBuilder();
            var utfstr = new System.Text.StringBuilder();
            for (int i = 0; i < count; i++)
            {
                bool eof = false;
                // A fresh 32-byte block is used per line. When fewer bytes remain, the rest of the
                // block stays zero and is logged too: 40 bytes give a second line of 8 data bytes
                // and 24 zeros.
                byte[] hexdata = new byte[32];
                for (int j = 0; j < 32; j++)
                {
                    int pos = i * 32 + j;
                    if (pos >= count)
                    {
                        eof = true;
                        break;
                    }
                    hexdata[j] = arrData[pos];
                }

                hexstr.AppendLine(BitConverter.ToString(hexdata));
                utfstr.Append(System.Text.Encoding.UTF8.GetString(hexdata, 0, hexdata.Length));
                if (eof) break;
            }
          

            logger.LogDebug(hexstr.ToString());
            logger.LogDebug(utfstr.ToString());
        }
    }
}
