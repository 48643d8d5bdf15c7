namespace Alrinia.Client.Modules.Utils.Common.Logic.Zip;

using System.IO;
using System.IO.Compression;

/// <summary>
/// Zip helpers on System.IO.Compression.
/// </summary>
public static class ZipUtilNative
{
    /// <summary>
    /// Zips every file below sourceDirectory (relative paths kept) into zipFile, replacing it.
    /// Files are opened with read/write sharing, so files still held open by a writer (such as
    /// log files) are archived too. The archive must not lie inside sourceDirectory.
    /// </summary>
    public static void SafelyCreateZipFromDirectory(string sourceDirectory, string zipFile)
    {
        var root = Path.GetFullPath(sourceDirectory);
        using var zipStream = new FileStream(zipFile, FileMode.Create, FileAccess.Write, FileShare.None);
        using var archive = new ZipArchive(zipStream, ZipArchiveMode.Create);

        foreach (var file in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
        {
            var entryName = Path.GetRelativePath(root, file).Replace('\\', '/');
            var entry = archive.CreateEntry(entryName, CompressionLevel.Optimal);
            entry.LastWriteTime = File.GetLastWriteTime(file);

            using var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            using var target = entry.Open();
            source.CopyTo(target);
        }
    }
}
