/*
 * Holds a directory listing: DirectoryObjectInfo entries in a list that starts empty, plus
 * version, parent folder and absolute path strings.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Directories
{
    public class DirectoryInfo
    {
        public IList<DirectoryObjectInfo> DirectoryObjects { get; set; } = new List<DirectoryObjectInfo>();

        public string Version { get; set; }

        public string ParentFolder { get; set; }

        public string AbsolutePath { get; set; }
    }
}
