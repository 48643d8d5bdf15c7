/*
 * Keeps a telegram as an opcode byte plus a payload array and builds the wire frame on demand. The
 * frame is the opcode, then a big-endian 16-bit total length that includes the 3-byte header, then
 * the payload. Derived telegrams read and write fixed payload fields through offset-based
 * accessors, which take _locker and pad the payload with zero bytes whenever an offset lies past
 * its end. These accessors never shrink the payload. A derived class sets its fixed payload size
 * by overriding MinLength, which both constructors rely on.
 */
using System;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram
{
    public abstract class ObxTelegram
    {
        protected readonly object _locker;
        protected byte _opcode;
        protected byte[] _obxData;

        protected ObxTelegram()
        {
            _locker = new object();
            _opcode = 0;
            // MinLength is virtual, so a derived override sizes this zero-filled payload; with the
            // base value of 3 it is empty.
            _obxData = new byte[MinLength - HeaderLength];
        }

        protected ObxTelegram(byte[] rawdata)
        {
            _locker = new object();
            // The length bytes of the incoming frame are ignored; the payload takes every byte
            // after the header, and PacketLength is recomputed from it.
            RawData = rawdata;
        }

        protected static int HeaderLength => 3;
        internal virtual int MinLength => HeaderLength;

        public byte[] RawData
        {
            get
            {
                // Example: a 4-byte payload gives 7, written as 0x00 in byte 1 and 0x07 in byte 2.
                var packetLength = PacketLength;
                var data = new byte[packetLength];
                lock (_locker)
                {
                    data[0] = _opcode;
                    data[1] = (byte) (packetLength >> 8);
                    data[2] = (byte) packetLength;
                    Array.Copy(_obxData, 0, data, HeaderLength, _obxData.Length);
                }
                return data;
            }
            protected set
            {
                // A frame shorter than MinLength keeps only its opcode, if it has one, and gets an
                // empty payload.
                if (value.Length >= MinLength)
                {
                    _opcode = value[0];
                    _obxData = new byte[value.Length - HeaderLength];
                    Array.Copy(value, 3, _obxData, 0, _obxData.Length);
                }
                else
                {
                    _obxData = new byte[] {};
                    if (value.Length != 0)
                    {
                        _opcode = value[0];
                    }
                }
            }
        }

        public ushort PacketLength
        {
            get
            {
                lock (_locker)
                {
                    return (ushort) (_obxData.Length + HeaderLength);
                }
            }
        }

        protected byte GetObxDataByteAt(int index)
        {
            lock (_locker)
            {
                // Reading past the end pads the payload with zeros and returns 0, which also
                // lengthens the frame produced by RawData.
                if (_obxData.Length < index + 1)
                {
                    Array.Resize(ref _obxData, index + 1);
                }
                return _obxData[index];
            }
        }

        protected ushort GetObxDataUInt16At(int index)
        {
            lock (_locker)
            {
                if (_obxData.Length < index + 2)
                {
                    Array.Resize(ref _obxData, index + 2);
                }
                // Big-endian: bytes 0x12 then 0x34 read as 0x1234.
                return (ushort) (_obxData[index + 1] | (_obxData[index] << 8));
            }
        }

        protected uint GetObxDataUInt32At(int index)
        {
            lock (_locker)
            {
                if (_obxData.Length < index + 4)
                {
                    Array.Resize(ref _obxData, index + 4);
                }
                return
                    (uint)
                        (_obxData[index + 3] | (_obxData[index + 2] << 8) | (_obxData[index + 1] << 16) |
                         (_obxData[index] << 24));
            }
        }

        protected byte[] GetObxDataByteArrayAt(int index)
        {
            lock (_locker)
            {
                // An index equal to the length yields an empty copy through the normal path; only
                // a larger index takes this early return, and neither case grows the payload.
                if (index > _obxData.Length)
                {
                    return new byte[] { };
                }
                var retArr = new byte[_obxData.Length - index];
                Array.Copy(_obxData, index, retArr, 0, retArr.Length);
                return retArr;
            }
        }

        protected void SetObxDataAt(int index, byte value)
        {
            lock (_locker)
            {
                if (_obxData.Length < index + 1)
                {
                    Array.Resize(ref _obxData, index + 1);
                }
                _obxData[index] = value;
            }
        }

        protected void SetObxDataAt(int index, ushort value)
        {
            lock (_locker)
            {
                if (_obxData.Length < index + 2)
                {
                    Array.Resize(ref _obxData, index + 2);
                }
                // Stored high byte first to match GetObxDataUInt16At, so 0x1234 becomes 0x12 at
                // index and 0x34 after it.
                _obxData[index + 1] = (byte) value;
                _obxData[index] = (byte) (value >> 8);
            }
        }

        protected void SetObxDataAt(int index, uint value)
        {
            lock (_locker)
            {
                if (_obxData.Length < index + 4)
                {
                    Array.Resize(ref _obxData, index + 4);
                }
                // The most significant byte goes to the lowest index, mirroring
                // GetObxDataUInt32At.
                _obxData[index + 3] = (byte) value;
                _obxData[index + 2] = (byte) (value >> 8);
                _obxData[index + 1] = (byte) (value >> 16);
                _obxData[index] = (byte) (value >> 24);
            }
        }

        protected void SetObxDataAt(int index, byte[] value)
        {
            lock (_locker)
            {
                // The payload only grows to fit; bytes beyond index plus value.Length keep their
                // previous contents.
                if (_obxData.Length < index + value.Length)
                {
                    Array.Resize(ref _obxData, index + value.Length);
                }
                Array.Copy(value, 0, _obxData, index, value.Length);
            }
        }
    }
}
