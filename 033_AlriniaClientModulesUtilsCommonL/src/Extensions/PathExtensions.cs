/*
 * Splits on the characters in Path.GetInvalidFileNameChars, which include '/' on every platform,
 * and rejoins the pieces, so with replacement "_" the text "a/b" becomes "a_b".
 */
using System;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class PathExtensions
    {
        public static String RemoveInvalidChars(this String path)
        {
            return String.Concat(path.Split(Path.GetInvalidFileNameChars()));
        }

        public static String ReplaceInvalidChars(this String path, String replacement = "")
        {
            return String.Join(replacement, path.Split(Path.GetInvalidFileNameChars()));
        }
    }
}
