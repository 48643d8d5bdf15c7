using System;
using System.IO;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Directories
{
    public static class DirectoryValidator
    {
        /// <summary>
        /// Determines whether [is valid directory path] [the specified path].
        /// </summary>
        /// <param name="path">The path.</param>
        public static Boolean IsValidDirectoryPath(String path)
        {
            if (String.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            char[] invalidChars = Path.GetInvalidPathChars();
            return !path.Any(c => invalidChars.Contains(c));
        }
    }
}
