/*
 * File-system helpers for emptying, copying and creating directories, filtering files by extension
 * and converting between relative and absolute paths. GetRelativePath relies on the Windows shell
 * API PathRelativePathTo, which needs the attribute flags that GetPathAttribute chooses for each
 * path, so both paths must exist. CopyRecursive delegates to the recursive CopyExistingData, which
 * mirrors the source tree under the target.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Linq;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
	public static class DirectoryHelper
	{
		/// <summary>
		/// Deletes everything inside selectedPath but keeps the directory itself; force first
		/// clears read-only flags, which would otherwise make deletion fail.
		/// </summary>
		public static void ClearDirectory(string selectedPath, bool force = false)
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(selectedPath);
			foreach (FileInfo file in directoryInfo.GetFiles())
			{
				if (force)
					if ((file.Attributes & FileAttributes.ReadOnly) != 0)
						file.Attributes ^= FileAttributes.ReadOnly;

				file.Delete();
			}

			foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
			{
				// Recursing first empties the subdirectory with the same force setting, so
				// read-only files inside it are also unlocked before the recursive delete.
				ClearDirectory(subDirectory.FullName, force);
				if (force)
					if ((subDirectory.Attributes & FileAttributes.ReadOnly) != 0)
						subDirectory.Attributes ^= FileAttributes.ReadOnly;

				subDirectory.Delete(true);
			}
		}

		/// <summary>
		/// Checks if the given directory contains files or subdirectory.
		/// </summary>
		/// <param name="path"></param>
		/// <returns>True if the directory doesn't contain any files or sub-directory.</returns>
		public static bool IsDirectoryEmpty(string path)
		{
			// Stops at the first entry rather than listing the whole directory; a missing
			// directory throws.
			return !Directory.EnumerateFileSystemEntries(path).Any();
		}


		/// <summary>
		/// Shell API that writes the relative path into pszPath and returns zero when no relative
		/// path exists.
		/// </summary>
		[DllImport("shlwapi.dll", SetLastError = true)]
		private static extern int PathRelativePathTo(StringBuilder pszPath,
			string pszFrom, int dwAttrFrom, string pszTo, int dwAttrTo);

		/// <summary>
		/// Flag passed to PathRelativePathTo to mark a path as a directory.
		/// </summary>
		private const int FILE_ATTRIBUTE_DIRECTORY = 16;

		/// <summary>
		/// Flag passed to PathRelativePathTo to mark a path as a file.
		/// </summary>
		private const int FILE_ATTRIBUTE_NORMAL = 128;



		/// <summary>
		/// Returns all files with the specified file extension inside the path. 
		/// </summary>
		/// <param name="directoryInfo"></param>
		/// <param name="searchOption">TopDirectoryOnly | AllDirectories</param>
		/// <param name="extensions">e.g. .json</param>
		/// <returns></returns>
		public static IEnumerable<FileInfo> GetFilesByExtensions(this DirectoryInfo directoryInfo, SearchOption searchOption, params string[] extensions)
		{
			if (extensions == null)
				throw new ArgumentNullException("extensions");

			// The lazy enumeration means files are matched while the caller iterates, not up
			// front.
			IEnumerable<FileInfo> files = directoryInfo.EnumerateFiles("*", searchOption);

			// FileInfo.Extension includes the dot and the match is exact and case-sensitive, so
			// ".json" matches but "json" or ".JSON" does not.
			return files.Where(f => extensions.Contains(f.Extension));
		}

		/// <summary>
		/// Both paths must exist, or GetPathAttribute throws FileNotFoundException; from directory
		/// C:\a\b to C:\a\c\f.txt the result is "..\c\f.txt".
		/// </summary>
		public static string GetRelativePath(string fromPath, string toPath)
		{
			int fromAttr = GetPathAttribute(fromPath);
			int toAttr = GetPathAttribute(toPath);

			// 260 is MAX_PATH, the output buffer size the shell API expects.
			const int stringBuilderSize = 260;
			StringBuilder path = new StringBuilder(stringBuilderSize);

			// Zero means the paths share no root, e.g. they lie on different drives.
			if (PathRelativePathTo(path, fromPath, fromAttr, toPath, toAttr) == 0)
			{
				throw new ArgumentException("Paths must have a common prefix");
			}
			return path.ToString();
		}

		public static string GetAbsolutPathFromRelativePath(string baseAbsolutePath, string relativePath)
		{
            // Combining and resolving normalises ".." segments: base C:\a\b with ..\c gives
            // C:\a\c; a rooted relativePath replaces the base entirely.
            return Path.GetFullPath(new Uri(Path.Combine(baseAbsolutePath, relativePath)).LocalPath);
		}


		/// <summary>
		/// Creates dirPath or, if it exists, the first free "dirPath (n)": when "Out" and "Out (1)"
		/// exist, "Out (2)" is created and returned; null after 999999 taken names.
		/// </summary>
		public static string CreateDirectoryWithSubsequentNumberIfNedded(this string dirPath)
		{
			if (!Directory.Exists(dirPath))
			{
				Directory.CreateDirectory(dirPath);
				return dirPath;
			}

			for (var nr = 1; nr <= 999999; nr++)
			{
				string currentDirPath = dirPath + " (" + nr + ")";

				if (!Directory.Exists(currentDirPath))
				{
					Directory.CreateDirectory(currentDirPath);
					return currentDirPath;
				}
			}

			return null;
		}

		/// <summary>
		/// Directories are checked before files; a path that is neither throws.
		/// </summary>
		private static int GetPathAttribute(string path)
		{
			DirectoryInfo di = new DirectoryInfo(path);
			if (di.Exists)
			{
				return FILE_ATTRIBUTE_DIRECTORY;
			}

			FileInfo fi = new FileInfo(path);
			if (fi.Exists)
			{
				return FILE_ATTRIBUTE_NORMAL;
			}

			throw new System.IO.FileNotFoundException();
		}

		/// <summary>
		/// Resolves a relative path against the current working directory and leaves rooted paths
		/// alone; returns false, with path unchanged, when resolution throws.
		/// </summary>
		public static bool GetAbsolutePath(ref string path)
		{
			try
			{
				if (!Path.IsPathRooted(path))
				{
					path = Path.GetFullPath(path);
				}
			}
			catch (Exception ex)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Replace characters, which are not allowed in filepaths
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="separator"></param>
		/// <returns></returns>
		public static string ReplaceInvalidChars(string filename, string separator = "_")
		{
			// Splitting on every invalid character and joining with the separator replaces each
			// one: "a:b?c" becomes "a_b_c", and adjacent invalid characters give adjacent
			// separators.
			return string.Join(separator, filename.Split(Path.GetInvalidFileNameChars()));
		}

		/// <summary>
		/// Copy directory and all subdirectories
		/// </summary>
		/// <param name="sourceDir"></param>
		/// <param name="targetDir"></param>
		public static void CopyRecursive(string sourceDir, string targetDir)
		{
			// This overload always overwrites existing target files.
			CopyExistingData(sourceDir, string.Empty, targetDir, true);
		}

		/// <summary>
		/// Copy directory and all subdirectories
		/// </summary>
		/// <param name="sourceDir"></param>
		/// <param name="targetDir"></param>
		/// <param name="overwrite"></param>
		public static void CopyRecursive(string sourceDir, string targetDir, bool overwrite)
		{
			// With overwrite false, copying onto an existing file throws.
			CopyExistingData(sourceDir, string.Empty, targetDir, overwrite);
		}


		/// <summary>
		/// dirName is empty on the first call, so currentDir is the target root; each recursion
		/// appends one subdirectory name, and empty source directories are still created.
		/// </summary>
		private static void CopyExistingData(string srcDir, string dirName, string rootDir, bool overwrite)
		{
			var currentDir = Path.Combine(rootDir, dirName);

			if (!Directory.Exists(currentDir))
			{
				Directory.CreateDirectory(currentDir);
			}

			var dir = new DirectoryInfo(srcDir);

			foreach (var file in dir.GetFiles())
			{
				var newpath = Path.Combine(currentDir, file.Name);

				System.IO.File.Copy(file.FullName, newpath, overwrite);
			}


			// Copy file from subfolder
			foreach (var subDir in dir.GetDirectories())
			{
				CopyExistingData(subDir.FullName, subDir.Name, currentDir, overwrite);
			}
		}
	}
}
