/*
 * Deserializes an XML folder-listing document received as bytes. Convert skips any bytes before
 * the first '<', parses the rest as UTF-8 with XmlSerializer into a fresh ObxFolderListing, and
 * copies its folders, files, parent folder, version and absolute path onto this instance. The raw
 * bytes go to the DEBUG log on success and on failure, and failures are rethrown.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Objects
{
    [XmlRoot("folder-listing")]
    public class ObxFolderListing
    {
        private FolderInfo[] m_Folder;
        private FileInfo[] m_FileInfos;

        /// <summary>
        /// Empty arrays instead of null let an unparsed listing be enumerated; a null ParentFolder
        /// makes HasParentFolder false.
        /// </summary>
        public ObxFolderListing()
        {
            m_Folder = new FolderInfo[0];
            m_FileInfos = new FileInfo[0];
            Version = "1.0";
            ParentFolder = null;
        }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("folder")]
        public FolderInfo[] Folders
        {
            get { return m_Folder; }
            set { m_Folder = value; }
        }

        [XmlElement("parent-folder")]
        public string ParentFolder { get; set; }

        public bool HasParentFolder => ParentFolder != null;

        [XmlElement("absolute-path")]
        public AbsolutePath AbsolutePath { get; set; }

        [XmlElement("file")]
        public FileInfo[] FileInfos
        {
            get { return m_FileInfos; }
            set { m_FileInfos = value; }
        }

        public void Convert(byte[] arrData)
        {
            StreamReader strRead = null;
            try
            {
                if (!Directory.Exists(Environment.CurrentDirectory))
                {
                    Directory.CreateDirectory(Environment.CurrentDirectory);
                }
                var stream = new MemoryStream();
                strRead = new StreamReader(stream, Encoding.UTF8);
                // Starting at the first '<' drops any non-XML prefix: three bytes before '<' give
                // start 3, and only the remaining bytes are parsed.
                var start = FindXmlStartOffset(arrData);
                stream.Write(arrData, start, arrData.Length - start);
                stream.Flush();
                stream.Seek(0, SeekOrigin.Begin);

                var serialobj = new XmlSerializer(typeof (ObxFolderListing));
                // A document whose root is not folder-listing makes Deserialize throw, and the
                // catch logs and rethrows that exception.
                var resultobj = serialobj.Deserialize(strRead) as ObxFolderListing;
                FileInfos = resultobj.FileInfos;
                Folders = resultobj.Folders;
                ParentFolder = resultobj.ParentFolder;
                Version = resultobj.Version;
                AbsolutePath = resultobj.AbsolutePath;

                var rcvString = new StringBuilder();
                // Each byte becomes one char, so multi-byte UTF-8 text shows up in the log as
                // several characters.
                foreach (var by in arrData)
                {
                    rcvString.Append((char) by);
                }

                DEBUG.WriteLine(rcvString.ToString(), TraceLevel.Info);
            }
            catch (Exception)
            {
                var rcvString = new StringBuilder();
                foreach (var by in arrData)
                {
                    rcvString.Append((char) by);
                }
                DEBUG.WriteLine("ObxFolderListing-Exception:");
                DEBUG.WriteLine(rcvString.ToString(), TraceLevel.Info);
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
            finally
            {
                // Closing the reader also closes the memory stream under it.
                strRead?.Close();
            }
        }

        private int FindXmlStartOffset(byte[] arrData)
        {
            if (arrData == null)
            {
                throw new ArgumentNullException(nameof(arrData));
            }
            // Finds the first byte equal to '<'. With no such byte, parsing starts at 0 and the
            // serializer reports the error.
            var offset = Array.FindIndex(arrData, el => el == '<');
            if (offset >= 0)
            {
                return offset;
            }

            return 0;
        }
    }
}
