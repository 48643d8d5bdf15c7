using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter
{
    /// <summary>
    /// Provides methods for creating and destroying request and response frames.
    /// </summary>
    public class RenlanixFrameManager : IFrameManager, IDisposable
    {
        #region Constants

        /// <summary>
        /// Renlanix connection provides two byte address sizes
        /// </summary>
        private const byte EXTENDED_ID = 0xFE; // 254

        /// <summary>
        /// The standard one-byte length form is never chosen by Pack. It is only recognised when
        /// unpacking.
        /// </summary>
        private const byte STANDARD_ID = 0x01; // 1

        /// <summary>
        /// breaking down the serial connection:
        /// the first byte is the type (always must be 254),
        /// the second and third byte represent the frame size
        /// </summary>
        private const int HEADER_SIZE = 3;

        private const int CRC_SIZE = 2; 
        private const int FRAME_SIZE = 5; // datalength + conentlength (0xFE|0x01) + 2byte length + 2byte crc

        private static readonly byte[] StartDelimiters = { 0x00, 0xFE, 0xA5 };

        #endregion

        private MemoryStream _buffer = new MemoryStream();

        /// <summary>
        /// Source of the observable CRC-errors
        /// </summary>
        private Subject<CrcError> _crcErrorController = new Subject<CrcError>();

        /// <summary>
        /// observable Result, which has errors by the CRC-check.
        /// </summary>
        public IObservable<CrcError> CrcError { get; }

        public RenlanixFrameManager()
        {
            CrcError = _crcErrorController;
        }

        /// <exception cref="ArgumentException"></exception>
        public byte[] Pack(byte[] data)
        {
            if (data is null || data.Length < 2)
            {
                throw new ArgumentException($"wrong data length: {data?.Length}");
            }

            // The stored length is data.Length minus 2. So a 3-byte payload stores 1, and 0xFFFF
            // is the largest value that fits in two bytes.
            if (data.Length - 0x02 > 0xFFFF)
            {
                throw new ArgumentException("data.Length > ushort.MaxValue");
            }

            bool withExtendedAddressingMode = true; /// vs. standard

            var slaveId = withExtendedAddressingMode ? EXTENDED_ID : STANDARD_ID;

            var frame = new byte[data.Length + FRAME_SIZE]; /// inkl. crc

            frame[0] = slaveId;

            // Payloads shorter than 2 bytes are rejected above, so the cast cannot wrap.
            ushort dataLength = (ushort)(data.Length - 0x02);

            if (withExtendedAddressingMode)
            {
                // BitConverter follows machine byte order. On little-endian hosts the low byte
                // comes first, and GetExtendedLength reads it back the same way.
                byte[] helper = BitConverter.GetBytes(dataLength);

                frame[1] = helper[0];
                frame[2] = helper[1];
            }
            else
            {
                frame[1] = 0;
                frame[2] = (byte)dataLength;
            }

            Array.Copy(data, 0, frame, HEADER_SIZE, data.Length); // content data

            // CRC covers slave id, length and payload. For example, 10 data bytes make a 15-byte
            // frame with the CRC over the first 13.
            var crcHelper = CrcCalc.Calculate(frame, frame.Length - CRC_SIZE); // the crc result of the former part of frame
            var crcAsByte = BitConverter.GetBytes(crcHelper);

            frame[frame.Length - 2] = crcAsByte[0];
            frame[frame.Length - 1] = crcAsByte[1];

            return frame;
        }

        /// <summary>
        /// returns all safe frames
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<byte[]> Unpack(byte[] data)
        {
            AppendData(data, 0, data.Length);

            // Fewer than 3 buffered bytes stay buffered and produce nothing.
            int available = (int)_buffer.Length - (int)_buffer.Position;
            if (available < HEADER_SIZE)
            {
                return new List<byte[]>();
            }

            var NextTelegramAvailable = _buffer.ToArray(); // Erzeuge Bytearray aus telegram
            // The buffer is emptied here, so only bytes re-appended below survive to the next
            // call.
            _buffer.SetLength(0);                          // Datastream leeren

            int startPos;
            // With no delimiter byte, all bytes received so far are discarded.
            if (TryGetFirstStartDelimiter(NextTelegramAvailable, StartDelimiters, out startPos) == false)
            {
                return new List<byte[]>();
            }

            var result = new List<byte[]>();

            while (startPos < NextTelegramAvailable.Length)
            {
                // A partial header is kept for the next call.
                if (NextTelegramAvailable.Length - startPos < HEADER_SIZE)
                {
                    AppendData(NextTelegramAvailable, startPos, NextTelegramAvailable.Length - startPos);
                    break;
                }

                int frameContentLength = GetLength(NextTelegramAvailable, startPos);

                if (frameContentLength < 0)
                {
                    return result;
                }

                // Frame length is the stored length plus 4 plus the 3-byte header. For example,
                // stored 8 gives 15, matching Pack's data.Length + 5.
                frameContentLength = frameContentLength + HEADER_SIZE; /// include header

                // An oversized length skips ahead to the next delimiter byte and continues scanning.
                if (frameContentLength > 4096)
                {
                    int nextStart = startPos + 1;
                    while (nextStart < NextTelegramAvailable.Length && !StartDelimiters.Contains(NextTelegramAvailable[nextStart]))
                    {
                        nextStart++;
                    }
                    startPos = nextStart;
                    continue;
                }

                // An incomplete frame is kept so that later bytes can complete it.
                if (NextTelegramAvailable.Length - startPos < frameContentLength)
                {
                    AppendData(NextTelegramAvailable, startPos, NextTelegramAvailable.Length - startPos);
                    break;
                }

                byte[] receivedCrcAsByteArr = new byte[CRC_SIZE];

                Array.Copy(NextTelegramAvailable, startPos + frameContentLength - CRC_SIZE, receivedCrcAsByteArr, 0, CRC_SIZE);

                ushort receivedcrc = BitConverter.ToUInt16(receivedCrcAsByteArr, 0);

                byte[] temp = new byte[frameContentLength];

                Array.Copy(NextTelegramAvailable, startPos, temp, 0, frameContentLength);

                var calculateCrc = CrcCalc.Calculate(temp, frameContentLength - CRC_SIZE); // own calculation

                if (calculateCrc == receivedcrc)
                {
                    byte[] frameContentData = new byte[frameContentLength - FRAME_SIZE]; // ohne slaveId, messageLength und crc

                    Array.Copy(NextTelegramAvailable, startPos + HEADER_SIZE, frameContentData, 0, frameContentData.Length);

                    result.Add(frameContentData);
                }
                else
                {
                    // A frame whose CRC fails is reported and skipped whole. Scanning does not
                    // resync within it.
                    _crcErrorController.OnNext(new CrcError(temp, receivedCrcAsByteArr, BitConverter.GetBytes(calculateCrc)));
                }

                startPos += frameContentLength;
            }

            return result;
        }

        /// <summary>
        /// appends streamdata to existing data, resets to original position
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        private void AppendData(byte[] data, int offset, int count)
        {
            var position = _buffer.Position;
            _buffer.Seek(0, SeekOrigin.End);
            _buffer.Write(data, offset, count);
            _buffer.Seek(position, SeekOrigin.Begin);
        }

        /// <summary>
        /// returns first hit
        /// </summary>
        /// <param name="dataBytes"></param>
        /// <param name="delimiters"></param>
        private static bool TryGetFirstStartDelimiter(byte[] dataBytes, byte[] delimiters, out int position)
        {
            for (int i = 0; i < dataBytes.Length; i++)
            {
                byte dataByte = dataBytes[i];
                if (delimiters.Any(delimiterByte => delimiterByte == dataByte))
                {
                    position = i;
                    return true;
                }
            }
            position = -1;
            return false;
        }

        private static int GetIdent(byte[] data, int startPosition)
        {
            return data[startPosition];
        }

        /// <summary>
        /// returns the content-datalength extended with 0xFE-bytelength
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startPosition"></param>
        private int GetLength(byte[] data, int startPosition)
        {
            // Standard format reads the length from the third byte only; the extended format reads
            // the two bytes after the ident.
            return (IsExtendedFormat(GetIdent(data, startPosition)) ? GetExtendedLength(data, startPosition) : data[startPosition + 2]) + 4;
        }

        private static bool IsExtendedFormat(int identByte)
        {
            return identByte == EXTENDED_ID;
        }

        /// <summary>
        /// calculates byte[2] to uint
        /// </summary>
        /// <param name="data"></param>
        /// <param name="startPosition"></param>
        /// <returns></returns>
        private static int GetExtendedLength(byte[] data, int startPosition)
        {
            // Throws if fewer than 3 bytes remain from startPosition.
            if (data.Length < startPosition + (HEADER_SIZE))
            {
                throw new ArgumentException("data");
            }

            return BitConverter.ToUInt16(data, startPosition + 1);
        }

        #region IDisposable

        public void Dispose()
        {
            // Destroy buffer and release resources.
            _buffer?.Dispose();
            _buffer = null;

            _crcErrorController?.Dispose();
            _crcErrorController = null;
        }

        #endregion
    }
}
