/*
 * Fills a folder listing from raw bytes. It skips any bytes before the first '<', then reads the
 * rest as UTF-8 through an XmlReader with DTDs ignored and no resolver. It deserializes a fresh
 * ObxFolderListing and copies that object's properties onto this instance, so the instance that
 * Convert is called on holds the result.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Objects
	{
	[XmlRoot("folder-listing")]
	public class ObxFolderListing
		{
		/// <summary>
		/// The arrays start out empty rather than null, but Convert may replace them with whatever
		/// the deserializer produced.
		/// </summary>
		public ObxFolderListing()
			{
			Folders = new FolderInfo[0];
			FileInfos = new FileInfo[0];
			Version = "1.0";
			ParentFolder = null;
			}

		[XmlAttribute("version")]
		public string Version { get; set; }

		[XmlElement("folder")]
		public FolderInfo[] Folders { get; set; }

		[XmlElement("parent-folder")]
		public string ParentFolder { get; set; }

		/// <summary>
		/// This is true whenever a parent-folder element was present, even if that element is
		/// empty.
		/// </summary>
		public bool HasParentFolder => ParentFolder != null;

		[XmlElement("absolute-path")]
		public AbsolutePath AbsolutePath { get; set; }

		[XmlElement("file")]
		public FileInfo[] FileInfos { get; set; }

		public void Convert(byte[] arrData)
			{
			StreamReader reader = null;
			try
				{
				MemoryStream memStream =new MemoryStream();
				reader = new StreamReader(memStream ,Encoding.UTF8);

				int startIndex =FindXmlStartOffset(arrData);
				// The copy starts at the first '<'. For example, if 3 bytes come before it, Length
				// - 3 bytes are written starting at index 3.
				memStream.Write(arrData, startIndex, arrData.Length - startIndex);
				memStream.Flush();
				// The stream must be rewound to position 0, or the reader would start at the end
				// of the written data and find nothing to read.
				memStream.Seek(0, SeekOrigin.Begin);

				XmlReader xmlReader =XmlReader.Create(reader ,new XmlReaderSettings {DtdProcessing = DtdProcessing.Ignore ,XmlResolver = null});
				XmlSerializer nsFoo = new XmlSerializer(typeof(ObxFolderListing));
				// If the result is not an ObxFolderListing, the method returns and this instance
				// keeps its previous values.
				if (!(nsFoo.Deserialize(xmlReader) is ObxFolderListing objFoo))
					{
					return;
					}

				this.FileInfos =objFoo.FileInfos;
				this.Folders =objFoo.Folders;
				this.ParentFolder =objFoo.ParentFolder;
			    this.Version =objFoo.Version;
				this.AbsolutePath =objFoo.AbsolutePath;
				}
			finally
				{
				// Disposing the reader also disposes the MemoryStream it wraps.
				reader?.Dispose();
				}
			}

		/// <summary>
		/// Returns the index of the first byte equal to '&lt;', or 0 if there is none, so that
		/// input is passed whole to the XML reader.
		/// </summary>
		private static int FindXmlStartOffset(byte[] arrData)
			{
			if (arrData == null)
				{
				throw new ArgumentNullException(nameof(arrData));
				}

			int index =Array.FindIndex(arrData ,el => el == '<');
			if (index >=0)
				{
				return index;
				}
			return 0;
			}
		}
	}
