/*
 * Write command built from one of three sources: a source string, a byte array or a Stream. Each
 * constructor sets only its own property and leaves the other two null. The target is passed to
 * the base constructor, which stores it as Path.
 */
using System.IO;

namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
    public class AppCommandWriteFile : AppFtpPathCommand
    {
        public string Source { get; set; }

        public byte[] DataToWrite { get; set; }

        public Stream DataStream { get; set; }

        public AppCommandWriteFile(string source, string target) : base(target)
        {
            Source = source;
        }

        public AppCommandWriteFile(byte[] dataToWrite, string target) : base(target)
        {
            DataToWrite = dataToWrite;
        }

        public AppCommandWriteFile(Stream dataStream, string target) : base(target)
        {
            DataStream = dataStream;
        }
    }
}
