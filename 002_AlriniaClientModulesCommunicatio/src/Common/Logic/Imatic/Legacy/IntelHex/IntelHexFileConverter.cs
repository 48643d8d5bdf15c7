/*
 * Reads the hex text line by line and writes each record's raw bytes back to back into target,
 * then flushes it. Disposing the reader also closes source, but target stays open.
 */
using System;
using System.IO;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex
{
    public static class IntelHexFileConverter
    {
        public static void Convert(Stream source, Stream target)
        {
            using (var sr = new StreamReader(source))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    var binaryLine = IntelHexLine.ToBinary(line);
                    target.Write(binaryLine, 0, binaryLine.Length);
                }
            }
            
            target.Flush();
        }
    }
}
