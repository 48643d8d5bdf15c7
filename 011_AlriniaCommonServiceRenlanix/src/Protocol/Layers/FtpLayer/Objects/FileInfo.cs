/*
 * Holds one file's listing attributes as strings bound to XML attributes, so XmlSerializer reads
 * and writes them unchanged. The typed Modified, Created and Size views parse or format those
 * backing strings on each access, with dates in the yyyyMMddTHHmmssZ pattern read as UTC.
 */
using System;
using System.Xml.Serialization;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Objects
	{
	public class FileInfo 
		{
		public FileInfo()
			{
			Name = "";
			}

		/// <summary>
		/// A null source returns early and leaves every property null, including Name, which the
		/// parameterless constructor sets to an empty string.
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

		public FileInfo(string name ,DateTime created, uint size)
			{
			Name = name;
			Created = created;
			Size = size;
			}

		/// <summary>
		/// The created text is stored as given, so if it does not match the date pattern, the
		/// Created getter later returns default(DateTime).
		/// </summary>
		public FileInfo(string name ,string created, uint size)
			{
			Name = name;
			XmlCreated = created;
			Size = size;
			}

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("modified")]
		public string XmlModified { get; set; }

		[XmlIgnore]
		public DateTime Modified
			{
			get
				{
				if (XmlModified == null)
					{
					return default(DateTime);
					}

				DateTime result;
				try
					{
					// The text is read as UTC without shifting its clock fields, and any parse
					// failure falls to the catch, which returns default(DateTime).
					result =DateTime.ParseExact(XmlModified ,"yyyyMMddTHHmmssZ" ,System.Globalization.DateTimeFormatInfo.InvariantInfo ,System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
					result = DateTime.SpecifyKind(result ,DateTimeKind.Utc);
					}
				catch (Exception)
					{
					result = default(DateTime);
					}
				return result;
				}
			set
				{
				try
					{
					// T and Z are written as literal characters and the value's Kind is not
					// consulted, so its clock fields are written as they stand.
					XmlModified = value.ToString("yyyyMMddTHHmmssZ");
					}
				catch
					{
					//ignore
					}
				}
			}

		[XmlAttribute("created")]
		public string XmlCreated { get; set; }

		[XmlIgnore]
		public DateTime Created
			{
			get
				{
				DateTime result;
				try
					{
					// A null XmlCreated makes ParseExact throw, and the catch turns that into
					// default(DateTime), the same result the Modified getter gets from its
					// explicit null check.
					result =DateTime.ParseExact(XmlCreated ,"yyyyMMddTHHmmssZ" ,System.Globalization.DateTimeFormatInfo.InvariantInfo ,System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
					result = DateTime.SpecifyKind(result ,DateTimeKind.Utc);
					}
				catch (Exception)
					{
					result = default(DateTime);
					}
				return result;
				}
			set
				{
				try
					{
					XmlCreated = value.ToString("yyyyMMddTHHmmssZ");
					}
				catch
					{
					//ignore
					}
				}
			}

		[XmlAttribute("size")]
		public string XmlSize { get; set; }

		[XmlIgnore]
		public uint Size
			{
			// Convert.ToUInt32 returns 0 for a null XmlSize but throws on text that is not a
			// number or falls outside the uint range.
			get => Convert.ToUInt32(XmlSize);
			set => XmlSize = value.ToString();
			}

		[XmlAttribute("accessed")]
		public string Accessed { get; set; }

		[XmlAttribute("user-perm")]
		public string UserPerm { get; set; }

		[XmlAttribute("group-perm")]
		public string GroupPerm { get; set; }

		[XmlAttribute("other-perm")]
		public string OtherPerm { get; set; }

		[XmlAttribute("owner")]
		public string Owner { get; set; }

		[XmlAttribute("group")]
		public string Group { get; set; }

		[XmlAttribute("type")]
		public string Type { get; set; }

		[XmlAttribute("xml:lang")]
		public string XmlLang { get; set; }
		}
	}
