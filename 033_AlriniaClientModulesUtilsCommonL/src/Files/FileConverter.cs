/*
 * Converts binary content into a text file holding it as uppercase hexadecimal digits, two per
 * byte with no separators, and converts such text back into bytes. The writers encode eight bytes
 * at a time through BitConverter.ToString and strip its dashes. The readers load the whole text
 * through GetTextFromFile, reject an odd character count, and parse each pair of characters as one
 * byte. When the target binary file already exists, AddNumberToFileName and GetMatchesNumber pick
 * a numbered name from the files in the target directory, and a suffix loop then steps on until
 * the name is free.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public class FileConverter
    {
        /// <summary>
        /// Number of bytes encoded per pass; chunks are written one after another without
        /// separators, so the text does not depend on this value.
        /// </summary>
        private const int    OctectLength = 8;
        /// <summary>
        /// Separator that BitConverter.ToString puts between bytes; removing it leaves exactly two
        /// hex characters per byte.
        /// </summary>
        private const string Stroke = "-";

        #region absolute path functions

        /// <summary>
        /// The output file is created, or truncated, before the input is opened. ReadBytes returns
        /// fewer bytes at the end of the input, so a 10-byte file is written as 16 and then 4 hex
        /// characters. An empty input gives an empty text file.
        /// </summary>
        public static void ConvertToAscii(string binaryFileName, string asciiFileName)
        {
            if (!File.Exists(binaryFileName))
                throw new InvalidOperationException("file not exist => " + binaryFileName);

            FileStream asciiFile = null;
            StreamWriter textWriter = null;

            FileStream binaryFile = null;
            BinaryReader binaryReader = null;
            try
            {
                asciiFile = new FileStream(asciiFileName, FileMode.Create);
                textWriter = new StreamWriter(asciiFile, System.Text.Encoding.ASCII);

                binaryFile = new FileStream(binaryFileName, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReader(binaryFile);

                var testLength = binaryFile.Length;
                for (int i = 0; i < testLength; i += OctectLength)
                {
                    var valByte = binaryReader.ReadBytes(OctectLength);
                    var tmp = BitConverter.ToString(valByte);
                    tmp = tmp.Replace(Stroke, string.Empty);
                    textWriter.Write(tmp);
                }

            }
            finally
            {
                // Each writer is closed before its stream so that buffered text reaches the file.
                // Null checks are needed because any constructor in the try block may throw before
                // the later objects exist.
                if (textWriter != null) textWriter.Close();
                if (asciiFile != null) asciiFile.Close();
                if (binaryReader != null) binaryReader.Close();
                if (binaryFile != null) binaryFile.Close();
            }
        }

        /// <summary>
        /// Same encoding for an in-memory array, with each chunk clipped by Math.Min. For example,
        /// 10 bytes give a chunk of 8 at i = 0 and a chunk of 2 at i = 8. The output file is
        /// created before the array is read.
        /// </summary>
        public static void ConvertToAscii(byte[] binaryContent, string asciiFileName)
        {
            FileStream asciiFile = null;
            StreamWriter textWriter = null;
            try
            {
                asciiFile = new FileStream(asciiFileName, FileMode.Create);
                textWriter = new StreamWriter(asciiFile, System.Text.Encoding.ASCII);

                for (int i = 0; i < binaryContent.Length; i += OctectLength)
                {
                    var chunkLength = Math.Min(OctectLength, binaryContent.Length - i);
                    var valByte = new byte[chunkLength];

                    Array.Copy(binaryContent, i, valByte, 0, chunkLength);

                    var tmp = BitConverter.ToString(valByte);
                    tmp = tmp.Replace(Stroke, string.Empty);
                    textWriter.Write(tmp);
                }

            }
            finally
            {
                if (textWriter != null) textWriter.Close();
                if (asciiFile != null) asciiFile.Close();
            }
        }

        /// <summary>
        /// Decodes hex text into bytes; for example, "0AFF" gives { 0x0A, 0xFF }. The whole file is
        /// read, including line breaks. An odd length throws InvalidDataException before any
        /// parsing, and any pair that is not hex makes Convert.ToByte throw.
        /// </summary>
        public static byte[] ConvertFromAscii(string asciiFileName)
        {
            if (!File.Exists(asciiFileName))
                throw new InvalidOperationException("file not exist => " + asciiFileName);

            MemoryStream memoryStream = null;

            try
            {
                var contentHexa = GetTextFromFile(asciiFileName);
                var textLength = contentHexa.Length;

                if (textLength % 2 > 0)
                    throw new InvalidDataException("invalid file length");

                memoryStream = new MemoryStream();
                for (int i = 0; i < textLength; i += 2)
                {
                    var val = Convert.ToByte(contentHexa.Substring(i, 2), 16);
                    memoryStream.WriteByte(val);
                }

                return memoryStream.ToArray();
            }
            finally
            {
                if (memoryStream != null)
                    memoryStream.Close();
            }
        }

        /// <summary>
        /// Decodes the text the same way as the overload above, but writes the bytes to a file and
        /// picks a new name rather than overwriting an existing file.
        /// </summary>
        public static void ConvertFromAscii(string asciiFileName, string binaryFileName)
        {
            if (!File.Exists(asciiFileName))
                throw new InvalidOperationException("file not exist => " + asciiFileName);

            FileStream binaryFile = null;
            BinaryWriter binaryReader = null;

            try
            {
                var contentHexa = GetTextFromFile(asciiFileName);
                var textLength = contentHexa.Length;

                if (textLength % 2 > 0)
                    throw new InvalidDataException("invalid file length");

                // The extension comes from the text file's name, not from the target name, and is
                // the one AddNumberToFileName puts on the numbered name.
                var extension = Path.GetExtension(asciiFileName);

                if (File.Exists(binaryFileName))
                    binaryFileName = AddNumberToFileName(binaryFileName, extension);

                // If the numbered name is also taken, _1, _2, and so on are appended to it,
                // keeping its extension, until a free name is found.
                var baseFileName = binaryFileName;
                var suffixNumber = 1;
                while (File.Exists(binaryFileName))
                    binaryFileName = Path.Combine(Path.GetDirectoryName(baseFileName) ?? string.Empty,
                        $"{Path.GetFileNameWithoutExtension(baseFileName)}_{suffixNumber++}{Path.GetExtension(baseFileName)}");

                binaryFile = new FileStream(binaryFileName, FileMode.Create);
                binaryReader = new BinaryWriter(binaryFile);

                for (int i = 0; i < textLength; i += 2)
                {
                    var val = Convert.ToByte(contentHexa.Substring(i, 2), 16);
                    binaryReader.Write(val);
                }

            }
            finally
            {
                if (binaryReader != null) binaryReader.Close();
                if (binaryFile != null) binaryFile.Close();
            }
        }
        #endregion


        #region Helper

        /// <summary>
        /// Returns fileName with its directory and a name numbered one higher than GetMatchesNumber
        /// reports for that directory. Returns fileName unchanged when it has no name or directory,
        /// or when the count is below 1. Example: with extension ".txt" and ab_cd_3.txt present,
        /// ab_cd.txt becomes ab_cd_4.txt.
        /// </summary>
        public static string AddNumberToFileName(string fileName, string extension)
        {
            var fName = Path.GetFileNameWithoutExtension(fileName);

            if (fName == null)
                return fileName;

            var fPath = Path.GetDirectoryName(fileName);

            if (fPath == null)
                return fileName;

            var directory = new DirectoryInfo(fPath);
            var files = directory.GetFiles();

            // The new name adds its own dot. Replace removes every dot, so ".tar.gz" becomes
            // "targz".
            if (extension.StartsWith("."))
                extension = extension.Replace(".", "");

            var matchesNumber = GetMatchesNumber(files, fName, extension);

            if (matchesNumber < 1)
                return fileName;

            // For names made of two alphanumeric parts joined by '_', only those two parts are
            // kept. This way ab_cd_3 is renumbered as ab_cd_N rather than ab_cd_3_N. Names that do
            // not match stay as they are.
            var rxDoubleName = new Regex(@"^(?'fName'[a-zA-Z0-9]+_[a-zA-Z0-9]+)(_[0-9])*.*$");
            var m = rxDoubleName.Match(fName);
            if (m.Success)
            {
                fName = m.Groups["fName"].Value;
            }

            var newFileName = $"{fName}_{(matchesNumber + 1)}.{@extension}";
            fileName = Path.Combine(fPath, newFileName);
            return fileName;
        }

        /// <summary>
        /// Returns the highest N among file names shaped part_part_N.extension. If there are none,
        /// it returns the count of names shaped part_part.cst, each optionally followed by
        /// single-digit _d groups. The extension must be passed without its dot.
        /// </summary>
        public static int GetMatchesNumber(FileInfo[] files, string filename, string extension)
        {
            var normalFileNameRx = new Regex(@"^[a-zA-Z0-9]+_[a-zA-Z0-9]+(_[0-9])*\.cst$");
            var numberFileNameRx = new Regex(@"^[a-zA-Z0-9]+_[a-zA-Z0-9]+_(?'fNumber'[0-9]+){1}\." + extension + "$");

            var numberList = new List<int>();

            var normalFileCount = 0;

            foreach (var file in files)
            {
                if (normalFileNameRx.IsMatch(file.Name))
                    normalFileCount++;

                var m = numberFileNameRx.Match(file.Name);

                if (m.Success)
                {
                    var strNumnber = m.Groups["fNumber"].Value;

                    numberList.Add(int.Parse(strNumnber));
                }
            }

            // Numbered names win over the plain count. For example, x_y.cst and x_y_7.txt with
            // extension "txt" give 7, not 1.
            if (numberList.Any())
                return numberList.Max();

            return normalFileCount;
        }
        #endregion


        #region Private

        /// <summary>
        /// Reads the entire file into one string with StreamReader's default UTF-8 decoding.
        /// </summary>
        private static string GetTextFromFile(string asciiFile)
        {
            FileStream asciiFileStream = null;
            StreamReader textReader = null;
            try
            {
                asciiFileStream = new FileStream(asciiFile, FileMode.Open, FileAccess.Read);
                textReader = new StreamReader(asciiFileStream);

                return textReader.ReadToEnd();
            }
            finally
            {
                if (textReader != null)
                    textReader.Close();
                if (asciiFileStream != null)
                    asciiFileStream.Close();
            }

        }
        #endregion
    }
}
