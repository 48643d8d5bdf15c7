using System;
using System.Collections.Generic;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    public static class StringExtensions
    {
        /// <summary>
        /// Cuts the text into pieces of partLength characters from the start; the last piece may
        /// be shorter, e.g. "ABCDE" in parts of 2 gives "AB", "CD", "E".
        /// </summary>
        public static IEnumerable<string> SplitInParts(this string text, int partLength)
        {
            if (text == null)
                throw new ArgumentNullException(nameof(text));
            if (partLength <= 0)
                throw new ArgumentException("Part length has to be positive.", nameof(partLength));

            for (var i = 0; i < text.Length; i += partLength)
                yield return text.Substring(i, Math.Min(partLength, text.Length - i));
        }
    }
}
