using System.IO;

namespace Alrinia.FX.App.CDT2.Ui.Common.RecentFiles
{
    /// <summary>
    /// One entry of the recently used files list.
    /// </summary>
    public class RecentFile
    {
        public RecentFile(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; }

        public string FileName => Path.GetFileName(FilePath);

        public override string ToString() => FilePath;
    }
}
