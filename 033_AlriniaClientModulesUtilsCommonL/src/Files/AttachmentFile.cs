/*
 * Holds a file path together with its final name segment, which Path.GetFileName takes once, when
 * the object is constructed.
 */
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public class AttachmentFile
    {
        public string FilePath { get; }
        public string FileName { get; }

        public AttachmentFile(string filePath)
        {
            FilePath = filePath;
            FileName = Path.GetFileName(filePath);
        }
    }
}
