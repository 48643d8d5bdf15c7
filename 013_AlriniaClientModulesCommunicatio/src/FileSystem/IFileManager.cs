using System;
using System.Threading;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem
{
	/// <summary>
	/// File system of a connected device: list, read, write and delete files and directories.
	/// </summary>
	public interface IFileManager
	{
		/// <summary>
		/// Lists a directory; each context carries the progress and the items found so far.
		/// </summary>
		IObservable<ListDirectoryContext> ListDirectory(string path);

		CreateDirectoryTask CreateDirectory(string path);

		DeleteDirectoryTask DeleteDirectory(string path);

		/// <summary>
		/// Reads a file chunk by chunk.
		/// </summary>
		IObservable<ReadFileContext> ReadFile(string path);

		IObservable<ReadFileContext> ReadFile(string path, CancellationToken token);

		/// <summary>
		/// Writes a local file to the device path.
		/// </summary>
		IObservable<WriteFileContext> WriteFile(string filePath, string devicePath);

		DeleteFileTask DeleteFile(string path);

		ReadFileCrcTask ReadFileCrc(string path);
	}
}
