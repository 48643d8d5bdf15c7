using System;
using System.IO;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Imatic.Protocol;
using Google.Protobuf;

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
        /// Opens the file on the device (WriteFileRequest with name and size), sends its content in
        /// data chunks of at most maxBatchSize bytes, each after the answer to the one before, and
        /// closes it with a WriteFileValidationRequest carrying the file's Crc16. Any answer other
        /// than Success, or none within the manager's timeout, ends the transfer with an error.
        /// Progress is reported after each chunk; 1 only once the device accepted the file. The
        /// transfer runs once however many observers subscribe while it runs; it stops when all
        /// of them unsubscribe.
        /// </summary>
        public IObservable<FileWriteProgress> WriteFile(string path, string targetFileName, int maxBatchSize)
        {
            return Observable.Defer(() =>
            {
                if (!File.Exists(path))
                {
                    return Observable.Throw<FileWriteProgress>(new FileNotFoundException("File to write not found.", path));
                }

                return Observable.Create<FileWriteProgress>(async (observer, ct) =>
                {
                    var data = File.ReadAllBytes(path);
                    var batchSize = Math.Max(1, maxBatchSize);

                    var opened = await SendAsync(new FileSystemRequest
                    {
                        WriteFile = new WriteFileRequest { FileName = targetFileName ?? "", FileSize = (uint)data.Length }
                    }, ct);
                    CheckCode(opened.WriteFile?.Code, "open", targetFileName);

                    for (var offset = 0; offset < data.Length; offset += batchSize)
                    {
                        var length = Math.Min(batchSize, data.Length - offset);
                        var written = await SendAsync(new FileSystemRequest
                        {
                            DataChunk = new FileDataChunk { Offset = (uint)offset, Data = ByteString.CopyFrom(data, offset, length) }
                        }, ct);
                        CheckCode(written.WriteFile?.Code, $"chunk at {offset}", targetFileName);

                        if (offset + length < data.Length)
                        {
                            observer.OnNext(new FileWriteProgress((double)(offset + length) / data.Length));
                        }
                    }

                    // The same Crc16 as the link's frames: whole 16-bit words, an odd length padded with zero.
                    var words = new byte[data.Length + data.Length % 2];
                    Array.Copy(data, words, data.Length);
                    var validated = await SendAsync(new FileSystemRequest
                    {
                        WriteFileValidation = new WriteFileValidationRequest { Crc = Crc16.Xor(ref words) }
                    }, ct);
                    CheckCode(validated.WriteFileValidation?.Code, "validation", targetFileName);

                    observer.OnNext(new FileWriteProgress(1.0));
                });
            }).Replay().RefCount();
        }

        private async Task<FileSystemResponse> SendAsync(FileSystemRequest request, CancellationToken ct)
        {
            var response = await _communicationManager.SendAsync(new Request { FileSystem = request }, ct);
            if (response == null)
            {
                throw new TimeoutException("The device did not answer the file system request.");
            }

            return response.FileSystem ?? new FileSystemResponse();
        }

        private static void CheckCode(FileSystemResponseCode? code, string step, string targetFileName)
        {
            if (code != FileSystemResponseCode.Success)
            {
                throw new InvalidOperationException($"Writing '{targetFileName}' failed at {step}: {(code?.ToString() ?? "no file system answer")}.");
            }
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
