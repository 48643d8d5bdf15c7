using System;
using System.IO;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.ProtoServices
{
    /// <summary>
    /// Writes a file to the device's file system over the protobuf link, reporting the share of
    /// the file sent (0 to 1).
    /// </summary>
    public class FileWriter
    {
        private readonly ImaticProtobufCommunicationManager _communicationManager;

        public FileWriter(ImaticProtobufCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
        }

        /// <summary>
        /// The file system messages of this protocol version (FileSystem/FileSystemCommon.proto)
        /// carry no fields: there is no way to send a file name or file data. The transfer
        /// therefore fails on subscription with NotSupportedException after the file is checked.
        /// </summary>
        public IObservable<FileWriteProgress> WriteFile(string path, string targetFileName, int maxBatchSize)
        {
            return Observable.Defer(() =>
            {
                if (!File.Exists(path))
                {
                    return Observable.Throw<FileWriteProgress>(new FileNotFoundException("File to write not found.", path));
                }

                return Observable.Throw<FileWriteProgress>(new NotSupportedException(
                    $"Writing '{targetFileName}' is not supported: the protobuf file system messages carry no file data."));
            });
        }
    }

    public class FileWriteProgress
    {
        public FileWriteProgress(double progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Share of the file sent, 0 to 1.
        /// </summary>
        public double Progress { get; }
    }
}
