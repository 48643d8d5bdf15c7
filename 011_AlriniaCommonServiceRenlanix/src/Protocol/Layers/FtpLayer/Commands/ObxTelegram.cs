using System;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands
{
    /// <summary>
    /// Basisklasse aller OBEX Telegramme
    /// </summary>
    public abstract class ObxTelegram
    {
        private byte _opcode;
        private byte[] _obxData;

        /// <summary>
        /// Basic constructor
        /// </summary>
        protected ObxTelegram()
        {
            // MinLength is virtual, so the subclass value sizes the initial zeroed data: 4 bytes
            // for connect, 2 for set-path, 0 for the base value.
            _opcode = 0x00;
            _obxData = new byte[MinLength - HeaderLength];
        }

        /// <summary>
        /// Gets or sets the opcode.
        /// </summary>
        /// <value>
        /// The opcode.
        /// </value>
        protected byte Opcode
        {
            get
            {
                return _opcode;
            }
            set
            {
                _opcode = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the ObxTelegram class.
        /// </summary>
        /// <param name="rawdata">Telegram daten ohne Telegramm-Kopf</param>
        protected ObxTelegram(byte[] rawdata)
        {
            // This path skips the default constructor, so the data array is set only by the
            // RawData setter.
            RawData = rawdata;
        }

        /// <summary>
        /// Gets the length of the header.
        /// </summary>
        /// <value>
        /// The length of the header.
        /// </value>
        protected static int HeaderLength
        {
            // One opcode byte plus a two-byte big-endian packet length.
            get { return 3; }
        }

        /// <summary>
        /// Gets the minimum length of the obx telegram expected to be.
        /// </summary>
        /// <value>
        /// The minimum length.
        /// </value>
        internal virtual int MinLength
        {
            get { return HeaderLength; }
        }

        /// <summary>
        /// Gets or sets the raw data.
        /// </summary>
        /// <value>
        /// The raw data.
        /// </value>
        public byte[] RawData
        {
            get
            {
                // The length bytes are always recomputed from the data, big-endian. For example, 7
                // data bytes give PacketLength 10, written as 00 0A after the opcode.
                var length = PacketLength;
                var bytePacket = new byte[length];
                bytePacket[0] = _opcode;
                bytePacket[1] = (byte)(length >> 8);
                bytePacket[2] = (byte)(length >> 0);

                Array.Copy(_obxData, 0, bytePacket, HeaderLength, _obxData.Length);

                return bytePacket;
            }

            protected set
            {
                // The incoming length bytes are ignored; everything after the 3-byte head becomes
                // data. Input shorter than MinLength leaves the data empty and keeps only the
                // opcode, if there is one.
                if (value.Length >= MinLength)
                {
                    _opcode = value[0];

                    _obxData = new byte[value.Length - HeaderLength];
                    Array.Copy(value, 3, _obxData, 0, _obxData.Length);
                }
                else
                {
                    _obxData = new byte[0];
                    if (value.Length != 0)
                    {
                        _opcode = value[0];
                    }
                }
            }
        }

        /// <summary>
        /// Gets the length of the packet.
        /// </summary>
        /// <value>
        /// The length of the packet.
        /// </value>
        public UInt16 PacketLength
        {
            get
            {
                // The result is cast to 16 bits, so more than 65532 data bytes would wrap the
                // value.
                return (UInt16)(_obxData.Length + HeaderLength);
            }
        }

        /// <summary>
        /// Gets the obx data byte at the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        protected byte GetObxDataByteAt(int index)
        {
            // Reading past the end grows the data with zeros, which also raises PacketLength.
            if (_obxData.Length < index + 1)
            {
                Array.Resize(ref _obxData, index + 1);
            }
            return _obxData[index];
        }

        /// <summary>
        /// Gets the obx data  ushort at the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        protected ushort GetObxDataUInt16At(int index)
        {
            // Read big-endian: bytes 12 34 give 0x1234. Reading past the end grows the data here
            // too.
            if (_obxData.Length < index + 2)
            {
                Array.Resize(ref _obxData, index + 2);
            }
            return (ushort)(_obxData[index + 1] | (_obxData[index] << 8));
        }

        /// <summary>
        /// Gets the obx data uint at the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        protected UInt32 GetObxDataUInt32At(int index)
        {
            if (_obxData.Length < index + 4)
            {
                Array.Resize(ref _obxData, index + 4);
            }
            return (UInt32)(
                _obxData[index + 3] |
                (_obxData[index + 2] << 8) |
                (_obxData[index + 1] << 16) |
                (_obxData[index] << 24));
        }

        /// <summary>
        /// Gets the obx data array at the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        protected byte[] GetObxDataByteArrayAt(Int32 index)
        {
            // An index equal to the length also yields an empty array, through the copy below.
            if (index > _obxData.Length)
            {
                return new byte[0];
            }
            var data = new byte[_obxData.Length - index];
            Array.Copy(_obxData, index, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Sets the <paramref name="value"/> at the <paramref name="index"/> in the obx telegram data.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        protected void SetObxDataAt(Int32 index, byte value)
        {
            // Writes never shrink the data; the array only grows to fit the index.
            if (_obxData.Length < index + 1)
            {
                Array.Resize(ref _obxData, index + 1);
            }
            _obxData[index] = value;
        }

        /// <summary>
        /// Sets the <paramref name="value"/> at the <paramref name="index"/> in the obx telegram data.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        protected void SetObxDataAt(Int32 index, UInt16 value)
        {
            if (_obxData.Length < index + 2)
            {
                Array.Resize(ref _obxData, index + 2);
            }
            // Stored big-endian, high byte first: 0x1234 becomes 12 34.
            _obxData[index + 1] = (byte)(value);
            _obxData[index + 0] = (byte)(value >> 8);
        }

        /// <summary>
        /// Sets the <paramref name="value"/> at the <paramref name="index"/> in the obx telegram data.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        protected void SetObxDataAt(Int32 index, UInt32 value)
        {
            if (_obxData.Length < index + 4)
            {
                Array.Resize(ref _obxData, index + 4);
            }
            // Stored big-endian: 0x12345678 becomes 12 34 56 78.
            _obxData[index + 3] = (byte)(value);
            _obxData[index + 2] = (byte)(value >> 8);
            _obxData[index + 1] = (byte)(value >> 16);
            _obxData[index + 0] = (byte)(value >> 24);
        }

        /// <summary>
        /// Sets the <paramref name="value"/> at the <paramref name="index"/> in the obx telegram data.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="value">The value.</param>
        protected void SetObxDataAt(Int32 index, byte[] value)
        {
            // The array grows to fit, and bytes already past the written range are kept.
            if (_obxData.Length < index + value.Length)
            {
                Array.Resize(ref _obxData, index + value.Length);
            }
            Array.Copy(value, 0, _obxData, index, value.Length);
        }
    }
}
