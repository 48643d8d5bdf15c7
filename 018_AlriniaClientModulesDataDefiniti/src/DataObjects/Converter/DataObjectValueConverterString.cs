using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Maps between string and byte[].
    /// The is no code page based encoding.
    /// 
    /// Note:
    /// Encodings based on ASCII, UTF-8 or UTF-16 are typically safe to pass through the encoding/decoding pipeline without data loss.
    /// Other code pages <see href="https://msdn.microsoft.com/de-de/library/windows/desktop/dd317756(v=vs.85).aspx"/>
    /// e.g. 1250 Central Europe, 1251 Cyrillic, 1252 Latin,...
    /// can be 'lossy'.
    /// The encoding from the string to byte[] may result in question marks ('?') being inserted. 
    /// This would cause our Read-Write-Comparison to be non-deterministic because the remote (master) device receives bytes ('?') that cannot be mapped to the same Unicode code point that was originally sent.
    /// </summary>
    public class DataObjectValueConverterString : IDataObjectValueConverter<string>
    {
        /// <summary>
        /// Cache keyed by MaxLength and the pattern text. The terminator is not part of the key,
        /// and Instance always uses '\0'.
        /// </summary>
        private static readonly List<DataObjectValueConverterString> Converters = new List<DataObjectValueConverterString>();
        private static readonly object _lock = new object();

        // Cf. GSD file.
        private readonly char _terminator;

        public int MaxLength { get; }

        public string InvalidCharsRegexString { get; }

        private readonly Regex _invalidCharsRegex;

        private DataObjectValueConverterString(int maxLength, string invalidCharsRegexString, char terminator = '\0')
        {
            MaxLength = maxLength;
            _terminator = terminator;
            InvalidCharsRegexString = invalidCharsRegexString;
            if (!string.IsNullOrEmpty(invalidCharsRegexString))
            {
                // Compiled once per instance. An invalid pattern throws here, inside Instance,
                // while the lock is held.
                _invalidCharsRegex = new Regex(invalidCharsRegexString);
            }
        }

        /// <summary>
        /// Patterns are compared as exact strings, so two spellings of the same pattern get
        /// separate instances.
        /// </summary>
        public static DataObjectValueConverterString Instance(int maxLength, string invalidCharsRegexString = null)
        {
            lock (_lock)
            {
                var foundConverter = Converters
                    .FirstOrDefault(x => x.MaxLength == maxLength 
                                         && x.InvalidCharsRegexString == invalidCharsRegexString);
                if (foundConverter != null) return foundConverter;

                DataObjectValueConverterString converter =
                    new DataObjectValueConverterString(maxLength, invalidCharsRegexString);
                Converters.Add(converter);
                return converter;
            }
        }

        public byte[] ToByteArray(string value)
        {
            if (value == null) return null;
            // Empty text yields zero bytes rather than MaxLength terminators.
            if (value == string.Empty) return Array.Empty<byte>();

            string cutValue = value;
            // The cut happens before invalid characters are removed, so the result can end up
            // shorter than MaxLength and is padded afterwards.
            if (value.Length > MaxLength)
            {
                cutValue = value.Substring(0, MaxLength);
            }

            if (_invalidCharsRegex != null)
            {
                cutValue = _invalidCharsRegex.Replace(cutValue, string.Empty);
            }

            // Pads to MaxLength UTF-8 bytes. Characters above U+007F take more than one byte
            // ("ä", for example, takes two), so trailing characters that do not fit are cut off.
            while (Encoding.UTF8.GetByteCount(cutValue) > MaxLength)
            {
                cutValue = cutValue.Substring(0, cutValue.Length - (cutValue.Length >= 2 && char.IsLowSurrogate(cutValue[cutValue.Length - 1]) ? 2 : 1));
            }
            var valueAsAscii = cutValue.PadRight(cutValue.Length + MaxLength - Encoding.UTF8.GetByteCount(cutValue), _terminator);
            return Encoding.UTF8.GetBytes(valueAsAscii);
        }

        public string ToValue(byte[] bytes)
        {
            if (bytes == null) return null;
            if (bytes.Length == 0) return string.Empty;

            // Trailing terminator padding is stripped.
            var value = Encoding.UTF8.GetString(bytes).TrimEnd(_terminator);
            if (_invalidCharsRegex != null)
            {
                value = _invalidCharsRegex.Replace(value, string.Empty);
            }
            return value;
        }

        public string ToString(string value)
        {
            return value;
        }

        public string ToValue(string valueString)
        {
            return valueString;
        }

        public bool HasInvalidChars(string value)
        {
            if (_invalidCharsRegex == null) return false;

            // value must not be null when a pattern is set, because Regex.IsMatch throws
            // ArgumentNullException for null.
            return _invalidCharsRegex.IsMatch(value);
        }
    }
}
