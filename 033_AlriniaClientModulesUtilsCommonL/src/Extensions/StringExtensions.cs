using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text cut to at most maxLength characters; shorter text and null stay as they are.
        /// </summary>
        public static String Truncate(this String text, Int32 maxLength)
        {
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }

            return text.Substring(0, maxLength);
        }
    }
}
