using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC;
using Alrinia.Client.Modules.Communication.Imatic.Protocol;
using Google.Protobuf;

namespace Alrinia.Tests.ActuatorsImatic
{
    /// <summary>
    /// A plain protobuf Imatic device: reads frames (0x7E, length low/high, Request, Crc16 low/high)
    /// written to HostOut and answers on HostIn with a Response of the same id. File writes: open
    /// (name, size), chunks accepted only at the next offset, validation compares size and Crc16;
    /// a firmware update request is accepted and the status poll answers Finished.
    /// </summary>
    internal sealed class ProtobufStandInDevice
    {
        private readonly BlockingCollection<byte> _toHost = new BlockingCollection<byte>();
        private readonly List<byte> _fromHost = new List<byte>();
        private MemoryStream _file;
        private uint _fileSize;

        public ProtobufStandInDevice()
        {
            HostIn = new ReadSide(_toHost);
            HostOut = new WriteSide(OnBytes);
        }

        public Stream HostIn { get; }
        public Stream HostOut { get; }

        public string FileName { get; private set; }
        public byte[] StoredFile { get; private set; }
        public List<int> ChunkSizes { get; } = new List<int>();
        public FirmwareUpdateRequest UpdateRequest { get; private set; }

        /// <summary>Index of the data chunk answered with Error, -1 for none.</summary>
        public int RefuseChunk { get; set; } = -1;

        private void OnBytes(byte[] bytes)
        {
            _fromHost.AddRange(bytes);
            while (_fromHost.Count >= 5 && _fromHost[0] == 0x7E)
            {
                var length = _fromHost[1] | _fromHost[2] << 8;
                if (_fromHost.Count < length + 5) return;
                var payload = _fromHost.Skip(3).Take(length).ToArray();
                _fromHost.RemoveRange(0, length + 5);
                var request = Request.Parser.ParseFrom(payload);
                var response = Answer(request);
                response.ResponseId = request.RequestId;
                Send(response.ToByteArray());
            }
        }

        private Response Answer(Request request)
        {
            if (request.FirmwareUpdate != null)
            {
                UpdateRequest = request.FirmwareUpdate;
                return new Response { FirmwareUpdate = new FirmwareUpdateResponse { Code = FirmwareUpdateResponseCode.Accepted } };
            }
            if (request.FirmwareUpdateStatus != null)
                return new Response { FirmwareUpdateStatus = new FirmwareUpdateStatusResponse { Code = FirmwareUpdateStatusResponseCode.Finished, Progress = 1000 } };

            var fs = request.FileSystem;
            switch (fs.PayloadCase)
            {
                case FileSystemRequest.PayloadOneofCase.WriteFile:
                    if (fs.WriteFile.FileName.Length == 0) return WriteAnswer(FileSystemResponseCode.InvalidFileName);
                    FileName = fs.WriteFile.FileName;
                    _fileSize = fs.WriteFile.FileSize;
                    _file = new MemoryStream();
                    return WriteAnswer(FileSystemResponseCode.Success);
                case FileSystemRequest.PayloadOneofCase.DataChunk:
                    if (_file == null) return WriteAnswer(FileSystemResponseCode.NoWriteInProgress);
                    if (fs.DataChunk.Offset != _file.Length) return WriteAnswer(FileSystemResponseCode.InvalidOffset);
                    if (ChunkSizes.Count == RefuseChunk) return WriteAnswer(FileSystemResponseCode.Error);
                    ChunkSizes.Add(fs.DataChunk.Data.Length);
                    fs.DataChunk.Data.WriteTo(_file);
                    return WriteAnswer(FileSystemResponseCode.Success);
                case FileSystemRequest.PayloadOneofCase.WriteFileValidation:
                    var data = _file?.ToArray() ?? new byte[0];
                    var words = new byte[data.Length + data.Length % 2];
                    Array.Copy(data, words, data.Length);
                    var ok = _file != null && data.Length == _fileSize && Crc16.Xor(ref words) == fs.WriteFileValidation.Crc;
                    if (ok) StoredFile = data;
                    _file = null;
                    return new Response { FileSystem = new FileSystemResponse { WriteFileValidation = new WriteFileValidationResponse { Code = ok ? FileSystemResponseCode.Success : FileSystemResponseCode.CrcMismatch } } };
                default:
                    return new Response { FileSystem = new FileSystemResponse() };
            }
        }

        private Response WriteAnswer(FileSystemResponseCode code)
            => new Response { FileSystem = new FileSystemResponse { WriteFile = new WriteFileResponse { Code = code, Offset = (uint)(_file?.Length ?? 0) } } };

        private void Send(byte[] payload)
        {
            var words = new byte[payload.Length + payload.Length % 2];
            Array.Copy(payload, words, payload.Length);
            var crc = Crc16.Xor(ref words);
            var frame = new List<byte> { 0x7E, (byte)payload.Length, (byte)(payload.Length >> 8) };
            frame.AddRange(payload);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
            foreach (var b in frame) _toHost.Add(b);
        }

        private sealed class ReadSide : Stream
        {
            private readonly BlockingCollection<byte> _src;
            public ReadSide(BlockingCollection<byte> src) { _src = src; }
            // Waits briefly and then returns 0, so a paused manager's read thread can stop.
            public override int Read(byte[] buffer, int offset, int count)
            {
                if (!_src.TryTake(out var first, 50)) return 0;
                buffer[offset] = first;
                var n = 1;
                while (n < count && _src.TryTake(out var b)) buffer[offset + n++] = b;
                return n;
            }
            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => 0; set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long o, SeekOrigin s) => throw new NotSupportedException();
            public override void SetLength(long v) => throw new NotSupportedException();
            public override void Write(byte[] b, int o, int c) => throw new NotSupportedException();
        }

        private sealed class WriteSide : Stream
        {
            private readonly Action<byte[]> _onBytes;
            public WriteSide(Action<byte[]> onBytes) { _onBytes = onBytes; }
            public override void Write(byte[] buffer, int offset, int count) { lock (this) _onBytes(buffer.Skip(offset).Take(count).ToArray()); }
            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => 0; set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override int Read(byte[] b, int o, int c) => throw new NotSupportedException();
            public override long Seek(long o, SeekOrigin s) => throw new NotSupportedException();
            public override void SetLength(long v) => throw new NotSupportedException();
        }
    }
}
