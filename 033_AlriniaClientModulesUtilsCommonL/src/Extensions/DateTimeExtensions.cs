using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Converts a DateTime to a directory name consituent string.
        /// Time resolution is reduced to seconds.
        /// e.g. 2022-06-26T14-08-12
        /// </summary>
        public static String ToDirectoryString(this DateTime dateTime)
        {
            return dateTime.ToString("s").Replace(':', '-');
        }
    }
}
