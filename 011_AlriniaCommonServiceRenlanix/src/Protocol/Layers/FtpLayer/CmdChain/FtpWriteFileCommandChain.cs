/*
 * Splits the bytes of a write-file command into a sequence of OBEX PUT requests and hands them out
 * one at a time. The constructor copies the data into a memory stream and sets FileLength, and
 * Init must run next: it reads the stream in packet-sized chunks and queues one message per chunk,
 * putting the connection id, type and file name headers only on the first. GetNext marks the first
 * waiting message InProgress and advances CurrentPosition by its data length, which drives the
 * base Progress. GetPrevious looks up the in-progress message, and IsLastCmdInProgress reports
 * when nothing is left waiting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain
{
    internal class FtpWriteFileCommandChain : FtpCommandChain
    {
        private readonly AppCommandWriteFile _writeFileCommand;
        private readonly uint _connectionId;
        /// <summary>
        /// Zero or negative means Init falls back to the 255-byte default.
        /// </summary>
        private readonly int _maxPacketLength;

        /// <summary>
        /// Holds a copy of the data; Init reads it from position 0 to the end, so a second Init
        /// finds nothing left and adds no messages.
        /// </summary>
        private readonly MemoryStream _memoryStream;
        private readonly ILogger _logger = LoggerManager.GetLogger("FtpWriteFileCommandChain");

        public FtpWriteFileCommandChain(AppCommandWriteFile writeFileCommand, uint connectionId, int maxPacketLength)
        {
            if (writeFileCommand == null)
            {
                throw new ArgumentNullException("writeFileCommand");
            }

            _writeFileCommand = writeFileCommand;
            _connectionId = connectionId;
            _maxPacketLength = maxPacketLength;

            _memoryStream = new MemoryStream();
            var bytes = writeFileCommand.DataToWrite;
            // FileLength is the data length in bytes; an empty array leaves Init with no messages,
            // so GetNext then throws.
            FileLength = bytes.Length;
            _memoryStream.Write(bytes, 0, FileLength);
            // Rewind so that Init reads from the first byte.
            _memoryStream.Seek(0, SeekOrigin.Begin);
            FtpMessages = new List<FtpProtocolMessage>();
        }

        public override void Init()
        {
            _logger.LogDebug(string.Format("Len {0} MemPos {1}", FileLength, _memoryStream.Position));

            // Connection id, type and file name headers go only in the first PUT; the name is the
            // last path segment, so the folder part of the path is not sent here.
            var headers = new List<ObexHeader>();
            var connectionIdentifier = new ObexHeaderConnectionId
            {
                Data = _connectionId
            };
            headers.Add(connectionIdentifier);

            var typeHeader = new ObexHeaderType
            {
                Data = "x-obex/file"
            };
            headers.Add(typeHeader);


            var fileName = Path.GetFileName(_writeFileCommand.Path);
            var nameHeader = new ObexHeaderName
            {
                Data = fileName
            };
            headers.Add(nameHeader);

            _logger.LogDebug("Write file to: " + _writeFileCommand.Path);

            while (_memoryStream.Position < FileLength)
            {
                _logger.LogDebug(string.Format("MemStream Pos: {0}", _memoryStream.Position));
                // After the first chunk the stream position is past 0, so later packets start with
                // an empty header list.
                if (_memoryStream.Position > 0)
                {
                    headers = new List<ObexHeader>();
                }

                // Built only to measure how many bytes the current headers occupy; this instance
                // is not sent.
                var commandPut = new ObxReqFtpPut {OptionalHeaders = headers};

                var maxObexPacketLength = 255;

                if (_maxPacketLength > 0)
                {
                    maxObexPacketLength = _maxPacketLength;
                }

                // Room left for data: the limit minus this PUT's serialized length (3 header bytes
                // plus the header bytes) minus its MinLength of 3. With no headers and the default
                // 255 that is 255 - 3 - 3 = 249 bytes per chunk; the first chunk is smaller by the
                // size of its metadata headers.
                var bufferLength = maxObexPacketLength - commandPut.PacketLength - commandPut.MinLength;
                _logger.LogDebug(string.Format("Packet Length {0}", bufferLength));

                var outputBuffer = new byte[bufferLength];
                int actualReadLenth = 0;
                if (_memoryStream != null)
                {
                    try
                    {
                        // A memory stream returns fewer bytes than asked only at its end; a caught
                        // IOException counts as zero bytes and so ends the sequence with an empty
                        // final packet.
                        actualReadLenth = _memoryStream.Read(outputBuffer, 0, bufferLength);
                    }
                    catch (System.IO.IOException IOException)
                    {
                        _logger.LogDebug("ObexPut - " + IOException.Message);
                        actualReadLenth = 0;
                    }
                }

                // A short read or reaching FileLength marks the last chunk, sent as PUT Final with
                // an End-of-Body header trimmed to the bytes read. E.g. 300 bytes in 249-byte
                // chunks: the first read fills the buffer and leaves position at 249, so it is a
                // plain PUT; the second reads 51 bytes and is final.
                if (outputBuffer.Length > actualReadLenth || _memoryStream.Position >= FileLength)
                {
                    var dataField = new byte[actualReadLenth];
                    Array.Copy(outputBuffer, 0, dataField, 0, actualReadLenth);

                    var body = new ObexHeaderEndOfBody
                    {
                        Data = dataField
                    };
                    headers.Add(body);

                    var senMessage = ObexFtpTelegramBuilder.CreateFtpProtocolMessage(ObexFtpTelegramBuilder.CreateFtpRequest(new ObxReqFtpPutFinal { OptionalHeaders = headers }));
                    // PacketLength records the data bytes, not the telegram size; GetNext adds it
                    // to CurrentPosition for progress.
                    FtpMessages.Add(new FtpProtocolMessage(senMessage) { PacketLength = actualReadLenth });
                }
                else
                {
                    // Full buffer with data still remaining: a plain PUT with a Body header, and
                    // the loop continues.
                    var body = new ObexHeaderBody
                    {
                        Data = outputBuffer
                    };
                    headers.Add(body);

                    var senMessage = ObexFtpTelegramBuilder.CreateFtpProtocolMessage(ObexFtpTelegramBuilder.CreateFtpRequest(new ObxReqFtpPut { OptionalHeaders = headers }));
                    FtpMessages.Add(new FtpProtocolMessage(senMessage) { PacketLength = actualReadLenth });
                }
            }
        }

        private IList<FtpProtocolMessage> FtpMessages { get; }

        /// <summary>
        /// Returns the first message still Waiting after marking it InProgress and adding its data
        /// length to CurrentPosition, or null once none is waiting. Throws when the list is empty,
        /// that is before Init or for empty data.
        /// </summary>
        public override FtpProtocolMessage GetNext()
        {
            if (!FtpMessages.Any())
            {
                throw new InvalidOperationException("Call InitializeAsync() before calling GetNext()");
            }

            _logger.LogDebug(string.Format("Get Next {0}", FtpMessages.Count));
            var currentItem = FtpMessages.FirstOrDefault(x => x.Status == FtpCommandStatus.Waiting);
            if (currentItem != null)
            {
                currentItem.Status = FtpCommandStatus.InProgress;
                CurrentPosition += currentItem.PacketLength;
            }
            return currentItem;
        }

        /// <summary>
        /// Looks up without changing any state: the earliest message still marked InProgress, or
        /// null when none is. Throws on an empty list like GetNext.
        /// </summary>
        public override FtpProtocolMessage GetPrevious()
        {
            if (!FtpMessages.Any())
            {
                throw new InvalidOperationException("Call InitializeAsync() before calling GetNext()");
            }

            return FtpMessages.FirstOrDefault(x => x.Status == FtpCommandStatus.InProgress);
        }

        /// <summary>
        /// True once no message is Waiting, including for an empty list, so it already returns true
        /// while the final packet is in flight.
        /// </summary>
        public override bool IsLastCmdInProgress()
        {
            if (FtpMessages == null)
            {
                return true;
            }

            return FtpMessages.FirstOrDefault(x => x.Status == FtpCommandStatus.Waiting) == null;
        }
    }
}
