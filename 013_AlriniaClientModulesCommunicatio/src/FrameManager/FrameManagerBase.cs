using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.FrameManager
{
    /// <summary>
    /// Unpacks frames of the form start delimiter, header with length, content and CRC. Bytes of
    /// an incomplete frame are kept for the next call; bytes before a start delimiter and frames
    /// with a wrong CRC are dropped. Subclasses give the sizes, the length and CRC rules and the
    /// packing.
    /// </summary>
    public abstract class FrameManagerBase : IFrameManager
    {
        private byte[] _buffer = new byte[0];

        protected abstract int CRCSize { get; }

        protected abstract uint FrameMinLength { get; }

        protected abstract uint HeaderSize { get; }

        public abstract byte[] Pack(byte[] data);

        protected abstract bool IsValidCrc(byte[] frame, byte[] crcBytes);

        /// <summary>
        /// Whole frame length (header, content and CRC) of the frame starting at startPosition.
        /// </summary>
        protected abstract int GetFrameLength(byte[] bytes, int startPosition);

        protected abstract bool CanGetFrameLength(byte[] bytes, int startPosition);

        protected abstract bool TryGetFirstStartDelimiterPosition(byte[] dataBytes, out int position);

        /// <summary>
        /// Returns the content (without header and CRC) of every complete frame with a valid CRC.
        /// </summary>
        public virtual List<byte[]> Unpack(byte[] data)
        {
            var result = new List<byte[]>();
            var bytes = new byte[_buffer.Length + data.Length];
            Array.Copy(_buffer, 0, bytes, 0, _buffer.Length);
            Array.Copy(data, 0, bytes, _buffer.Length, data.Length);
            _buffer = new byte[0];

            while (bytes.Length > 0)
            {
                if (!TryGetFirstStartDelimiterPosition(bytes, out var start))
                {
                    return result;
                }

                if (start > 0)
                {
                    bytes = Slice(bytes, start, bytes.Length - start);
                }

                if (bytes.Length < FrameMinLength || !CanGetFrameLength(bytes, 0))
                {
                    _buffer = bytes;
                    return result;
                }

                var frameLength = GetFrameLength(bytes, 0);
                if (frameLength < FrameMinLength)
                {
                    // Not a frame: skip the delimiter byte and search again.
                    bytes = Slice(bytes, 1, bytes.Length - 1);
                    continue;
                }

                if (bytes.Length < frameLength)
                {
                    _buffer = bytes;
                    return result;
                }

                var frame = Slice(bytes, 0, frameLength);
                var crc = Slice(frame, frameLength - CRCSize, CRCSize);
                if (IsValidCrc(frame, crc))
                {
                    result.Add(Slice(frame, (int)HeaderSize, frameLength - (int)HeaderSize - CRCSize));
                    bytes = Slice(bytes, frameLength, bytes.Length - frameLength);
                }
                else
                {
                    bytes = Slice(bytes, 1, bytes.Length - 1);
                }
            }

            return result;
        }

        private static byte[] Slice(byte[] bytes, int offset, int count)
        {
            var slice = new byte[count];
            Array.Copy(bytes, offset, slice, 0, count);
            return slice;
        }
    }
}
