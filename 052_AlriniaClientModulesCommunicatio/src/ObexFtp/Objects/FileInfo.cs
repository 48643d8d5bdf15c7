/*
 * Describes one file or folder entry as string properties that XmlSerializer maps to XML
 * attributes, with typed Modified, Created and Size views built over the raw text. The date
 * getters parse the stored text on each read and return a default DateTime when parsing fails. The
 * date setters format into the same compact timestamp pattern. FolderInfo reuses the same
 * attributes and only adds constructors, so a folder differs from a file just by its runtime type.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Objects
{
    public class FileInfo
    {
        public FileInfo()
        {
            // Name starts as an empty string here, while the other attributes stay null and are
            // left out when serialized.
            Name = "";
        }

        public FileInfo(FileInfo srcObj)
        {
            // A null source leaves every property null, Name included, because this constructor
            // does not run the parameterless one.
            if(srcObj == null)
                return;
            Name = srcObj.Name;
            // The raw attribute strings are copied, so unparseable timestamps or sizes carry over
            // unchanged rather than passing through the typed properties.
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

        public FileInfo(string name, DateTime created, uint size)
        {
            Name = name;
            // Going through Created formats the DateTime into XmlCreated; the string overload
            // below stores its text as given.
            Created = created;
            Size = size;
        }

        public FileInfo(string name, string created, uint size)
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
                // Created has no such check and relies on ParseExact throwing on null, which ends
                // in the same default value.
                if (XmlModified == null)
                {
                    return new DateTime();
                }
                try
                {
                    // The pattern runs from four-digit year to seconds with literal T and Z;
                    // AssumeUniversal plus AdjustToUniversal keeps the parsed clock time
                    // unshifted, and SpecifyKind then marks it Utc.
                    var dt = DateTime.ParseExact(XmlModified, "yyyyMMddTHHmmssZ", DateTimeFormatInfo.InvariantInfo,
                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                    dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                    return dt;
                }
                catch (Exception)
                {
                    // Any text not matching the exact pattern yields DateTime.MinValue instead of
                    // an exception.
                    return new DateTime();
                }
            }
            set
            {
                try
                {
                    XmlModified = value.ToString("yyyyMMddTHHmmssZ");
                }
                catch (Exception)
                {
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
                try
                {
                    var dt = DateTime.ParseExact(XmlCreated, "yyyyMMddTHHmmssZ", DateTimeFormatInfo.InvariantInfo,
                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                    dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                    return dt;
                }
                catch (Exception)
                {
                    return new DateTime();
                }
            }
            set
            {
                try
                {
                    XmlCreated = value.ToString("yyyyMMddTHHmmssZ");
                }
                catch (Exception)
                {
                }
            }
        }

        [XmlAttribute("size")]
        public string XmlSize { get; set; }

        [XmlIgnore]
        public uint Size
        {
            // A null XmlSize converts to 0, while text that is not an unsigned integer makes
            // Convert throw.
            get { return Convert.ToUInt32(XmlSize); }
            set { XmlSize = value.ToString(); }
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

    /// <summary>
    /// Adds no members; the parameterless base constructor still runs first, so Name starts empty
    /// before these constructors overwrite it.
    /// </summary>
    public class FolderInfo : FileInfo
    {
        public FolderInfo()
        {
        }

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
}
