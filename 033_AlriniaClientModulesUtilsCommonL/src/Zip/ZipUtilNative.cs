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
    /// <summary>
    /// Zips the given files into zipFile, replacing it; each entry is named after its file
    /// (without its folder). Files are opened with read/write sharing like above.
    /// </summary>
    public static void ZipFiles(System.Collections.Generic.IEnumerable<string> files, string zipFile)
    {
        using var zipStream = new FileStream(zipFile, FileMode.Create, FileAccess.Write, FileShare.None);
        using var archive = new ZipArchive(zipStream, ZipArchiveMode.Create);

        foreach (var file in files)
        {
            var entry = archive.CreateEntry(Path.GetFileName(file), CompressionLevel.Optimal);
            entry.LastWriteTime = File.GetLastWriteTime(file);

            using var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            using var target = entry.Open();
            source.CopyTo(target);
        }
    }

    /// <summary>
    /// Unzips the first entry of the zip archive in zipStream into a rewound memory stream.
    /// zipStream stays open and owned by the caller. An archive without entries throws.
    /// </summary>
    public static Stream UnZipStream(Stream zipStream)
    {
        using var archive = new ZipArchive(zipStream, ZipArchiveMode.Read, leaveOpen: true);
        if (archive.Entries.Count == 0)
        {
            throw new InvalidDataException("The zip archive holds no entry.");
        }

        var result = new MemoryStream();
        using (var entryStream = archive.Entries[0].Open())
        {
            entryStream.CopyTo(result);
        }
        result.Position = 0;
        return result;
    }

    /// <summary>
    /// UnZipStream on the thread pool.
    /// </summary>
    public static System.Threading.Tasks.Task<Stream> UnZipStreamAsync(Stream zipStream)
    {
        return System.Threading.Tasks.Task.Run(() => UnZipStream(zipStream));
    }

    /// <summary>
    /// Extracts every entry of the zip file zipFile (relative paths kept) into targetDirectory,
    /// creating it if needed and overwriting files already there.
    /// </summary>
    public static void UnZipFiles(string zipFile, string targetDirectory)
    {
        ZipFile.ExtractToDirectory(zipFile, targetDirectory, overwriteFiles: true);
    }

    /// <summary>
    /// Writes stream (from its current position) as the single entry of a new zip file zipFile,
    /// replacing it. The entry is named after zipFile without its extension. stream is disposed.
    /// </summary>
    public static void ZipStream(Stream stream, string zipFile)
    {
        using (stream)
        using (var zipFileStream = new FileStream(zipFile, FileMode.Create, FileAccess.Write, FileShare.None))
        using (var archive = new ZipArchive(zipFileStream, ZipArchiveMode.Create))
        {
            var entry = archive.CreateEntry(Path.GetFileNameWithoutExtension(zipFile), CompressionLevel.Optimal);
            using var target = entry.Open();
            stream.CopyTo(target);
        }
    }
}
