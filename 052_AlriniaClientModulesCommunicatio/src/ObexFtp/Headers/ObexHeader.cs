/*
 * Models one OBEX header as an id byte plus the bytes after it, where the top two bits of the id
 * choose one of four encodings. UTF-16 text and byte sequences carry a two-byte big-endian length
 * that counts the whole header, while one-byte and four-byte values have fixed sizes. Typed
 * accessors read and write the stored bytes in each encoding, and Raw joins id and value back into
 * wire form. Every subclass in the assembly is instantiated once as a prototype. ParseToList walks
 * a buffer, matches each id against these prototypes, lets a fresh instance of the matching class
 * parse itself, and skips ids with no class.
 */
using System;
using System.Collections.Generic;
using System.Reflection;


namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Headers
{
    public abstract class ObexHeader
    {
        #region Enumerations

        /// <summary>
        /// Wire id values; each one's encoding follows from its top two bits. For example, Name
        /// 0x01 is text, Body 0x48 is a byte sequence and Length 0xC3 is a four-byte value.
        /// </summary>
        public enum ObexHeaderIdEnum : byte
        {
            Count = 0xC0,
            Name = 0x01,
            Type = 0x42,
            Length = 0xC3,
            Time = 0x44,
            TimeOld = 0xC4,
            Description = 0x05,
            Target = 0x46,
            HTTP = 0x47,
            Body = 0x48,
            EndOfBody = 0x49,
            Who = 0x4A,
            ConnectionId = 0xCB,
            AppParameters = 0x4C,
            AuthenticateChallenge = 0x4D,
            AuthenticateResponse = 0x4E,
            ObjectClass = 0x4F
        };

        /// <summary>
        /// The four values of the top two id bits. Mask equals FourByteQuantity and is used only to
        /// isolate those bits.
        /// </summary>
        [Flags]
        public enum IdBitEnum : byte
        {
            UnicodeText = 0x00,
            ByteSequence = 0x40,
            OneByteQuantity = 0x80,
            FourByteQuantity = 0xC0,
            Mask = 0xC0
        };
        #endregion

        /// <summary>
        /// Prototypes used only to match ids in ParseToList. Because they come from a static field
        /// initializer, the assembly scan runs once, before the field is first used.
        /// </summary>
        internal static List<ObexHeader> m_lstObexHeaderClasses = CreateObexHeaderClassesList();

        protected ObexHeaderIdEnum m_HeaderId;
        /// <summary>
        /// Everything after the id byte. For text and byte sequences this begins with the two
        /// length bytes, so its size is the length field minus one.
        /// </summary>
        protected byte[] m_HeaderValue;

        public ObexHeader()
        {
            m_HeaderId = 0;
            m_HeaderValue = new byte[0];
        }

        /// <summary>
        /// raw must start with the id byte; the rest, length bytes included, becomes the value
        /// without being interpreted.
        /// </summary>
        public ObexHeader(byte[] raw)
        {
            m_HeaderId = (ObexHeaderIdEnum)raw[0];
            m_HeaderValue = new byte[raw.Length - 1];
            Array.Copy(raw, 1, m_HeaderValue, 0, m_HeaderValue.Length);
        }

        public ObexHeaderIdEnum HeaderId
        {
            get { return m_HeaderId; }
            protected set { m_HeaderId = value; }
        }

        public byte[] HeaderValue
        {
            get { return m_HeaderValue; }
            set { m_HeaderValue = value; }
        }

        public IdBitEnum DataType
        {
            // Keeps the top two bits: 0x01 gives UnicodeText, 0x42 gives ByteSequence (0x40) and
            // 0xCB gives FourByteQuantity (0xC0).
            get { return (IdBitEnum)((byte)m_HeaderId & 0xC0); }
        }

        protected uint ValueAsUInt32
        {
            get
            {
                uint ret = 0;

                // Big-endian: bytes 00 00 01 2C give 300. Any other encoding, or a value shorter
                // than four bytes, reads as 0.
                if ((DataType == IdBitEnum.FourByteQuantity) && (m_HeaderValue.Length >= 4))
                {
                    ret = (((uint)m_HeaderValue[0] << 24) | ((uint)m_HeaderValue[1] << 16) |
                        ((uint)m_HeaderValue[2] << 8) | m_HeaderValue[3]);
                }

                return ret;
            }
            set
            {
                // The setter does not check DataType; it always stores four bytes and reuses the
                // array only when it already has that size.
                if (m_HeaderValue.Length != 4)
                {
                    m_HeaderValue = new byte[4];
                }

                m_HeaderValue[0] = (byte)(value >> 24);
                m_HeaderValue[1] = (byte)(value >> 16);
                m_HeaderValue[2] = (byte)(value >> 8);
                m_HeaderValue[3] = (byte)(value);
            }
        }

        protected byte ValueAsByte
        {
            get
            {
                byte ret = 0;

                // Returns 0 unless the id marks a one-byte value and at least one byte is stored.
                if ((DataType == IdBitEnum.OneByteQuantity) && (m_HeaderValue.Length >= 1))
                {
                    ret = m_HeaderValue[0];
                }

                return ret;
            }
            set
            {
                if (m_HeaderValue.Length != 1)
                {
                    m_HeaderValue = new byte[1];
                }
                m_HeaderValue[0] = value;
            }
        }

        protected string ValueAsString
        {
            get
            {
                // Requires at least the 2 length bytes plus one UTF-16 character. Everything after
                // the length is decoded, without the trailing null terminator.
                if ((DataType == IdBitEnum.UnicodeText) && (m_HeaderValue.Length >= 4))
                {
                    return System.Text.UnicodeEncoding.BigEndianUnicode.GetString(m_HeaderValue, 2, m_HeaderValue.Length - 2).TrimEnd('\0');
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // The length counts the id (1), the length field (2), two bytes per UTF-16
                    // code unit and a two-byte null terminator. For "ab" that is 9, stored as 00
                    // 09 00 61 00 62 followed by two terminator bytes.
                    ushort length = (ushort)(5 + (value.Length * 2));
                    if (m_HeaderValue.Length != (length - 1))
                    {
                        m_HeaderValue = new byte[length - 1];
                    }
                    m_HeaderValue[0] = (byte)(length >> 8);
                    m_HeaderValue[1] = (byte)(length);
                    byte[] temp = System.Text.UnicodeEncoding.BigEndianUnicode.GetBytes(value);
                    Array.Copy(temp, 0, m_HeaderValue, 2, temp.Length);
                }
                else
                {
                    // Null or empty text is the empty header: only id and length, so the length
                    // field holds 3 (OBEX counts the id and the length bytes themselves).
                    m_HeaderValue = new byte[] { 0x00, 0x03 };
                }
            }
        }

        protected byte[] ValueAsByteSeq
        {
            get
            {
                ushort length = (ushort)(m_HeaderValue[0] << 8 | m_HeaderValue[1]);
                byte[] ret;

                // Returns a new array holding the bytes after the two length bytes; a non-sequence
                // id gives an empty array.
                if ((DataType == IdBitEnum.ByteSequence) && (m_HeaderValue.Length >= 2))
                {
                    ret = new byte[m_HeaderValue.Length - 2];
                    Array.Copy(m_HeaderValue, 2, ret, 0, ret.Length);
                }
                else
                {
                    ret = new byte[0];
                }
                return ret;
            }
            set
            {
                // The length counts the id, the two length bytes and the data. Four data bytes
                // give 7, stored as a 6-byte value: 00 07 followed by the data.
                ushort length = (ushort)(value.Length + 3);
                if (m_HeaderValue.Length != length - 1)
                {
                    m_HeaderValue = new byte[length - 1];
                }
                m_HeaderValue[0] = (byte)(length >> 8);
                m_HeaderValue[1] = (byte)(length);
                Array.Copy(value, 0, m_HeaderValue, 2, m_HeaderValue.Length - 2);
            }
        }

        public object ValueAsObject
        {
            get
            {
                // Dispatches on the id's encoding bits, so the returned object is a string,
                // byte[], byte or uint.
                switch (DataType)
                {
                    case IdBitEnum.UnicodeText:
                        return ValueAsString;
                    case IdBitEnum.ByteSequence:
                        return ValueAsByteSeq;
                    case IdBitEnum.OneByteQuantity:
                        return ValueAsByte;
                    case IdBitEnum.FourByteQuantity:
                        return ValueAsUInt32;
                }

                throw new InvalidOperationException();
            }
            set
            {
                // The runtime type must match exactly: a boxed int given to a four-byte header
                // throws InvalidCastException, because unboxing needs a uint.
                switch (DataType)
                {
                    case IdBitEnum.UnicodeText:
                        ValueAsString = (string)value;
                        break;
                    case IdBitEnum.ByteSequence:
                        ValueAsByteSeq = (byte[])value;
                        break;
                    case IdBitEnum.OneByteQuantity:
                        ValueAsByte = (byte)value;
                        break;
                    case IdBitEnum.FourByteQuantity:
                        ValueAsUInt32 = (uint)value;
                        break;
                    default:
                        throw new InvalidOperationException();
                }
            }
        }

        public byte[] Raw
        {
            get
            {
                // When the value came from the typed setters or Parse, the result's size equals
                // the length field for text and byte sequences, 2 for one-byte headers and 5 for
                // four-byte headers.
                byte[] ret = new byte[1 + m_HeaderValue.Length];

                ret[0] = (byte)HeaderId;
                Array.Copy(m_HeaderValue, 0, ret, 1, m_HeaderValue.Length);

                return ret;
            }
        }

        /// <summary>
        /// Reads one header at offset and overwrites this instance's id and value, returning how
        /// many bytes it consumed. Truncated or malformed input throws ArgumentOutOfRangeException.
        /// </summary>
        protected ushort Parse(byte[] rawdata, int offset)
        {
            ushort parseOffset = 0;

            if (rawdata.Length >= (2 + offset))
            {
                m_HeaderId = (ObexHeaderIdEnum)rawdata[0 + offset];
                switch (DataType)
                {
                    case IdBitEnum.UnicodeText:
                        if (rawdata.Length >= (3 + offset))
                        {
                            // The length field counts the whole header, so it must be at least 3
                            // and fit in the buffer. For 42 00 07 at offset, 6 bytes are copied
                            // starting at the first length byte and 7 is returned.
                            ushort length = (ushort)(rawdata[1 + offset] << 8 | rawdata[2 + offset]);
                            if ((length < 3) || (rawdata.Length < (offset + length)))
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (m_HeaderValue.Length != length - 1)
                            {
                                m_HeaderValue = new byte[length - 1];
                            }
                            // Copying from offset + 1 keeps the length bytes inside the value,
                            // which is the layout the typed accessors read.
                            Array.Copy(rawdata, offset + 1, m_HeaderValue, 0, m_HeaderValue.Length);
                            parseOffset = length;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.ByteSequence:
                        if (rawdata.Length >= (3 + offset))
                        {
                            ushort length = (ushort)(rawdata[1 + offset] << 8 | rawdata[2 + offset]);
                            if ((length < 3) || (rawdata.Length < (offset + length)))
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (m_HeaderValue.Length != length - 1)
                            {
                                m_HeaderValue = new byte[length - 1];
                            }
                            Array.Copy(rawdata, offset + 1, m_HeaderValue, 0, m_HeaderValue.Length);
                            parseOffset = length;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.OneByteQuantity:
                        if (rawdata.Length >= (2 + offset))
                        {
                            if (m_HeaderValue.Length != 1)
                            {
                                m_HeaderValue = new byte[1];
                            }
                            m_HeaderValue[0] = rawdata[1 + offset];
                            // A one-byte value always takes the id plus one byte.
                            parseOffset = 2;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.FourByteQuantity:
                        // A four-byte value needs the id plus four bytes in the buffer and always
                        // consumes 5.
                        if (rawdata.Length >= (5 + offset))
                        {
                            if (m_HeaderValue.Length != 4)
                            {
                                m_HeaderValue = new byte[4];
                            }
                            Array.Copy(rawdata, offset + 1, m_HeaderValue, 0, m_HeaderValue.Length);
                            parseOffset = 5;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
            return parseOffset;
        }
        internal static List<ObexHeader> ParseToList(byte[] data)
        {
            List<ObexHeader> lstObexHeaders = new List<ObexHeader>();
            ushort tmpOffset = 0;
            ushort parseOffset;
            ObexHeaderIdEnum headerId;

            // Empty input yields null rather than an empty list, so callers must check for null.
            if (data.Length == 0)
            {
                return null;
            }

            do
            {
                headerId = (ObexHeaderIdEnum)data[tmpOffset];
                parseOffset = 0;
                // Searches the prototypes linearly by id and takes the first match. A fresh
                // instance does the parsing, so this loop never changes the shared prototypes.
                foreach (ObexHeader header in m_lstObexHeaderClasses)
                {
                    if(header.HeaderId == headerId)
                    {
                        ObexHeader obxHeader = (ObexHeader)Activator.CreateInstance(header.GetType());
                        // Parse exceptions are not caught here, so one malformed header makes the
                        // whole call throw.
                        parseOffset = obxHeader.Parse(data, tmpOffset);
                        if (parseOffset != 0)
                        {
                            lstObexHeaders.Add(obxHeader);
                        }
                        tmpOffset += parseOffset;
                        break;
                    }
                }

                if (parseOffset == 0)
                {
                    // An id with no registered class is skipped by the size its encoding bits give.
                    switch ((IdBitEnum)((byte)headerId & (byte)IdBitEnum.Mask))
                    {
                        case IdBitEnum.OneByteQuantity:
                            parseOffset = 2;
                            break;
                        case IdBitEnum.FourByteQuantity:
                            parseOffset = 5;
                            break;
                        default:
                            // A variable-size id needs its length bytes present. A length below 3,
                            // or a missing length field, leaves the step at 0, which ends the loop
                            // and returns the headers parsed so far.
                            if (data.Length >= tmpOffset + 3)
                            {
                                parseOffset = (ushort)(data[tmpOffset + 1] << 8 | data[tmpOffset + 2]);
                                if (parseOffset < 3)
                                {
                                    parseOffset = 0;
                                }
                            }
                            break;
                    }
                    tmpOffset += parseOffset;
                }
            } while ((parseOffset != 0) && (data.Length > tmpOffset));
            return lstObexHeaders;
        }

        private static List<ObexHeader> CreateObexHeaderClassesList()
        {
            List<ObexHeader> lstObxHeaderTemp = new List<ObexHeader>();
            try
            {
                // Each concrete subclass needs a public parameterless constructor that sets its
                // HeaderId, since that id is what ParseToList matches. An exception from any
                // instantiation ends the scan; it is logged and the prototypes collected before it
                // are kept.
                foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
                {
                    if (type.IsSubclassOf(typeof(ObexHeader)))
                    {
                        ObexHeader headTemp = (ObexHeader)Activator.CreateInstance(type);
                        lstObxHeaderTemp.Add(headTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                DEBUG.WriteLine(ex.Message);
            }
            return lstObxHeaderTemp;
        }
    }
}
