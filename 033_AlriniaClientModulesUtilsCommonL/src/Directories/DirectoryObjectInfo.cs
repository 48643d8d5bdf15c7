/*
 * Describes one entry of a directory listing: name, modification time, size, attribute bits, an
 * access string, user, group and other permission strings, owner, group and entry type.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Directories
{
    public class DirectoryObjectInfo
    {
        public string Name { get; set; }
        public DateTime Modified { get; set; }
        public uint Size { get; set; }
        public uint Atrributes { get; set; }
        public string Accessed { get; set; }
        public string UserPerm { get; set; }
        public string GroupPerm { get; set; }
        public string OtherPerm { get; set; }
        public string Owner { get; set; }
        public string Group { get; set; }
        public DirectoryObjectInfoType Type { get; set; }
    }
}
