/*
 * Encodes and decodes OBEX headers: a one-byte id whose top two bits pick the value format, which
 * is UTF-16 text or a byte sequence behind a two-byte big-endian length, a single byte, or a
 * big-endian 32-bit number. ObexHeader holds the id and all bytes after it, and its protected
 * typed views read and write that buffer; each concrete subclass fixes one id and exposes one
 * matching Data property. At type initialization reflection keeps one instance per subclass, and
 * ParseToList matches each id in a block against them, creates a fresh object of that class and
 * lets Parse consume its bytes.
 */
using System;
using System.Collections.Generic;


namespace Alrinia.Common.Service.Renlanix.Ftp.Headers
{
    public abstract class ObexHeader
    {
        /// <summary>
        /// The top two bits of a header id select how its value is stored; masking an id with Mask
        /// leaves exactly one of the four format values, e.g. 0x4C &amp; 0xC0 = 0x40, a byte
        /// sequence.
        /// </summary>
        [Flags]
        public enum IdBitEnum : byte
        {
            UnicodeText = 0x00,
            ByteSequence = 0x40,
            OneByteQuantity = 0x80,
            FourByteQuantity = 0xC0,
            Mask = 0xC0
        }

        /// <summary>
        /// Each id carries its format in its top two bits: Name 0x01 is text, Body 0x48 a byte
        /// sequence, ConnectionId 0xCB a four-byte number; DataType and Parse rely on these bits
        /// rather than on a per-id table.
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
        }

        /// <summary>
        /// Prototype registry filled once when the type is initialized; ParseToList uses only each
        /// entry's HeaderId and runtime type. If two subclasses share an id, the one listed first
        /// wins.
        /// </summary>
        static internal List<ObexHeader> m_lstObexHeaderClasses = CreateObexHeaderClassesList();

        protected ObexHeaderIdEnum m_HeaderId;
        /// <summary>
        /// Everything after the id byte: for text and byte sequences this includes the two-byte
        /// length field, which counts the id, itself and the payload; for numbers it is just the
        /// one or four value bytes.
        /// </summary>
        protected byte[] m_HeaderValue;

        public ObexHeader()
        {
            m_HeaderId = 0;
            m_HeaderValue = new byte[0];
        }

        /// <summary>
        /// Takes a complete header: byte 0 becomes the id and the rest is copied as is, length
        /// field included, without checking it against the format; an empty array throws at raw[0].
        /// </summary>
        public ObexHeader(byte[] raw)
        {
            m_HeaderId = (ObexHeaderIdEnum)(raw[0]);
            m_HeaderValue = new byte[raw.Length - 1];
            Array.Copy(raw, 1, m_HeaderValue, 0, m_HeaderValue.Length);
        }

        public ObexHeaderIdEnum HeaderId { get { return m_HeaderId; } protected set { m_HeaderId = value; } }

        public byte[] HeaderValue { get { return m_HeaderValue; } set { m_HeaderValue = value; } }

        /// <summary>
        /// Example: id 0xCB &amp; 0xC0 = 0xC0, a four-byte quantity.
        /// </summary>
        public IdBitEnum DataType => (IdBitEnum)(byte)((byte)m_HeaderId & 0xC0);

        protected uint ValueAsUInt32 { get {
            uint ret = 0;
            // Returns 0 when the id is not a four-byte type or fewer than four bytes are stored,
            // so that result can't be told apart from a stored zero.
            if ((DataType == IdBitEnum.FourByteQuantity) && (m_HeaderValue.Length >= 4))
            {
                // Big-endian: bytes 00 00 01 2C give 300.
                ret = (uint)(m_HeaderValue[0] << 24 | m_HeaderValue[1] << 16 | m_HeaderValue[2] << 8 | m_HeaderValue[3]);
            }
            return (ret);
        }
                                    set
                                    {
                                        // The setter does not look at DataType and always leaves
                                        // exactly four bytes, most significant first.
                                        if (m_HeaderValue.Length != 4) m_HeaderValue = new byte[4];
                                        m_HeaderValue[0] = (byte)(value >> 24);
                                        m_HeaderValue[1] = (byte)(value >> 16);
                                        m_HeaderValue[2] = (byte)(value >> 8);
                                        m_HeaderValue[3] = (byte)value;
                                    }
        }

        protected byte ValueAsByte
        { get {
            byte ret = 0;

            if ((DataType == IdBitEnum.OneByteQuantity) && m_HeaderValue.Length >= 1)
            {
                ret = m_HeaderValue[0];
            }

            return (ret);
        }
                        set
                        {
                            if (m_HeaderValue.Length != 1) m_HeaderValue = new byte[1];
                            m_HeaderValue[0] = value;
                        }
        }

        protected string ValueAsString
        { get {
            // At least four bytes are needed, two for the length field and one UTF-16 character;
            // the length field is skipped rather than used, and trailing NUL characters such as
            // the terminator are cut off.
            if ((DataType == IdBitEnum.UnicodeText) && m_HeaderValue.Length >= 4)
            {
                return (System.Text.Encoding.BigEndianUnicode.GetString(m_HeaderValue, 2, m_HeaderValue.Length - 2).TrimEnd('\0'));
            }
            return ("");
        }
                        set
                        {
                            if (!String.IsNullOrEmpty(value))
                            {
                                // One id byte, two length bytes, two per UTF-16 unit and a
                                // two-byte terminator: for "ab" nLen is 9 and a new value array
                                // holds 00 09 00 61 00 62 00 00.
                                ushort nLen = (ushort)(5 + value.Length * 2);
                                if (m_HeaderValue.Length != nLen - 1)
                                {
                                    m_HeaderValue = new byte[nLen - 1];
                                }

                                m_HeaderValue[0] = (byte)(nLen >> 8);
                                m_HeaderValue[1] = (byte)nLen;
                                byte[] tempArray = System.Text.Encoding.BigEndianUnicode.GetBytes(value);
                                Array.Copy(tempArray, 0, m_HeaderValue, 2, tempArray.Length);
                            }
                            else
                            {
                                // Null or empty text leaves just the length field, which is 3.
                                m_HeaderValue = new byte[] { 0x00, 0x03 };
                            }
                        }
        }

        protected byte[] ValueAsByteSeq
        { get {
            // Drops the two length bytes and returns a copy of the payload; any other format, or
            // fewer than two stored bytes, gives an empty array.
            if (DataType == IdBitEnum.ByteSequence && m_HeaderValue.Length >= 2)
            {
                byte[] arrTmp = new byte[m_HeaderValue.Length - 2];
                Array.Copy(m_HeaderValue, 2, arrTmp, 0, arrTmp.Length);
                return (arrTmp);
            }

            return (new byte[0]);
        }
                        set
                        {
                            // The length counts id, length field and payload: a 3-byte payload
                            // gives nLen 6 and a stored value of 00 06 followed by the payload.
                            ushort nLen = (ushort)(value.Length + 3);
                            if (m_HeaderValue.Length != nLen - 1)
                            {
                                m_HeaderValue = new byte[nLen - 1];
                            }

                            m_HeaderValue[0] = (byte)(nLen >> 8);
                            m_HeaderValue[1] = (byte)nLen;

                            Array.Copy(value, 0, m_HeaderValue, 2, m_HeaderValue.Length - 2);
                        }
        }

        /// <summary>
        /// Chooses the typed view from the format bits, so the boxed value it returns or expects is
        /// a string, byte[], byte or uint.
        /// </summary>
        public object ValueAsObject
        {
            get
            {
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
                    default:
                        {
                            throw (new InvalidOperationException());
                        }
                }
            }
            set
            {
                switch (DataType)
                {
                    case IdBitEnum.UnicodeText:
                        ValueAsString = (string)value;
                        break;
                    case IdBitEnum.ByteSequence:
                        ValueAsByteSeq = (byte[])value;
                        break;
                    case IdBitEnum.OneByteQuantity:
                        // These are unboxing casts, so the value must be boxed as exactly this
                        // type; a boxed int passed for a one-byte or four-byte header throws
                        // InvalidCastException.
                        ValueAsByte = (byte)value;
                        break;
                    case IdBitEnum.FourByteQuantity:
                        ValueAsUInt32 = (uint)value;
                        break;
                    default:
                        {
                            throw (new InvalidOperationException());
                        }
                }
            }
        }

        /// <summary>
        /// Id byte followed by the stored value, which for text and byte sequences already holds
        /// its length field; e.g. a ConnectionId of 1 gives CB 00 00 00 01.
        /// </summary>
        public byte[] Raw {
            get {
                byte[] arrData = new byte[1 + m_HeaderValue.Length];
                arrData[0] = (byte)HeaderId;
                Array.Copy(m_HeaderValue, 0, arrData, 1, m_HeaderValue.Length);
                return (arrData);
            }
        }

        // Dekodiert ein OBEX-Header und gibt die Anzahl der konsumierten Bytes zurück
        protected ushort Parse(byte[] rawdata, int offset)
        {
            ushort parsedBytes = 0;

            // Needs the id and one more byte at offset; a length field under 3 or one running past
            // the end of the array also throws ArgumentOutOfRangeException.
            if (rawdata.Length >= 2 + offset)
            {
                // The id is taken from the data, replacing the one the subclass constructor set.
                m_HeaderId = (ObexHeaderIdEnum)(rawdata[0 + offset]);

                switch (DataType)
                {
                    case IdBitEnum.UnicodeText:
                        if (rawdata.Length >= 3 + offset)
                        {
                            // Big-endian length counting the id and itself: 48 00 06 AA BB CC
                            // gives nLen 6, stores 00 06 AA BB CC and returns 6; bytes after nLen
                            // are left for the caller.
                            ushort nLen = (ushort)((rawdata[1 + offset] << 8) | rawdata[2 + offset]);
                            if (nLen < 3 || nLen > rawdata.Length - offset)
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (m_HeaderValue.Length != nLen - 1)
                            {
                                m_HeaderValue = new byte[nLen - 1];
                            }
                            Array.Copy(rawdata, offset + 1, m_HeaderValue, 0, m_HeaderValue.Length);
                            parsedBytes = nLen;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.ByteSequence:
                        if (rawdata.Length >= 3 + offset)
                        {
                            ushort nLen = (ushort)((rawdata[1 + offset] << 8) | rawdata[2 + offset]);
                            if (nLen < 3 || nLen > rawdata.Length - offset)
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (m_HeaderValue.Length != nLen - 1)
                            {
                                m_HeaderValue = new byte[nLen - 1];
                            }

                            Array.Copy(rawdata, offset + 1, m_HeaderValue, 0, m_HeaderValue.Length);
                            parsedBytes = nLen;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.OneByteQuantity:
                        if (rawdata.Length >= 2 + offset)
                        {
                            if (m_HeaderValue.Length != 1)
                            {
                                m_HeaderValue = new byte[1];
                            }

                            m_HeaderValue[0] = rawdata[1 + offset];

                            // Id plus one value byte.
                            parsedBytes = 2;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.FourByteQuantity:
                        if (rawdata.Length >= 5 + offset)
                        {
                            if (m_HeaderValue.Length != 4)
                            {
                                m_HeaderValue = new byte[4];
                            }
                            Array.Copy(rawdata, offset + 1, m_HeaderValue, 0, m_HeaderValue.Length);

                            // Id plus four big-endian value bytes.
                            parsedBytes = 5;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    default:
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            return (parsedBytes);
        }

        /// <summary>
        /// Splits a header block into typed headers, keeping their order. Empty input returns null,
        /// not an empty list. An id with no registered class is skipped by the size its encoding
        /// bits give; parse errors propagate.
        /// </summary>
        internal static List<ObexHeader> ParseToList(byte[] data)
        {
            List<ObexHeader> lstRet = new List<ObexHeader>();
            // Offset of the next header; it advances by each header's encoded size.
            ushort nLenSum = 0;

            // Länge 0 ist nicht möglich -> Abbruch
            if (data.Length == 0)
            {
                return null;
            }

            ushort nLenTmp;

            // Example: CB 00 00 00 01 48 00 04 7F parses as ConnectionId (5 bytes) then Body (4
            // bytes); the offset reaches 9, the array length, and the loop stops.
            do
            {
                ObexHeaderIdEnum nHeaderType = (ObexHeaderIdEnum)(data[nLenSum]);
                nLenTmp = 0;
                foreach (ObexHeader objClass in m_lstObexHeaderClasses)
                {
                    if (objClass.HeaderId == nHeaderType)
                    {
                        // A fresh object per header, so the registry instance keeps its default
                        // state; the class needs a public parameterless constructor.
                        ObexHeader objHeader = (ObexHeader)Activator.CreateInstance(objClass.GetType(), null);
                        nLenTmp = objHeader.Parse(data, nLenSum);
                        // Parse returns at least 2 or throws, so a registered id never ends
                        // the loop.
                        if (nLenTmp != 0)
                        {
                            lstRet.Add(objHeader);
                        }
                        nLenSum += nLenTmp;
                        break;
                    }
                }

                // Unregistered id: the step is 2 or 5 bytes for number formats, otherwise the
                // length field; a length under 3 or fewer than three bytes left sets the step to
                // 0, which ends the loop and leaves the rest of the block unread.
                if (nLenTmp == 0)
                {
                    switch ((IdBitEnum)((byte)nHeaderType & (byte)IdBitEnum.Mask))
                    {
                        case IdBitEnum.OneByteQuantity:
                            nLenTmp = 2;
                            break;
                        case IdBitEnum.FourByteQuantity:
                            nLenTmp = 5;
                            break;
                        default:
                            if (data.Length >= nLenSum + 3)
                            {
                                nLenTmp = (ushort)((data[nLenSum + 1] << 8) | data[nLenSum + 2]);
                                if (nLenTmp < 3)
                                {
                                    nLenTmp = 0;
                                }
                            }
                            break;
                    }
                    nLenSum += nLenTmp;
                }
            } while (nLenTmp != 0 && data.Length > nLenSum);

            return (lstRet);
        }

        /// <summary>
        /// Instantiates every subclass of ObexHeader in the assembly holding this class through its
        /// parameterless constructor, so each subclass needs one even if it is only ever parsed.
        /// </summary>
        private static List<ObexHeader> CreateObexHeaderClassesList()
        {
            List<ObexHeader> lstRet = new List<ObexHeader>();
            try
            {
                // alle akzeptierten OBEX-Headerklassen abrufen und auf Listen-Ogekt speichern
                foreach (Type t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes())
                {
                    if (t.IsSubclassOf(typeof(ObexHeader)))
                    {
                        ObexHeader objTmp = (ObexHeader)Activator.CreateInstance(t, null);
                        lstRet.Add(objTmp);
                    }
                }
            }
            catch (Exception exc)
            {
                // A failing type, such as one without a public parameterless constructor, ends the
                // scan here; subclasses already collected are kept, the rest are missing from the
                // registry, and only the message goes to DEBUG.WriteLine.
                DEBUG.WriteLine(exc.Message);
            }
            return (lstRet);
        }
    }


    /// <summary>
    /// The parameterless constructor only sets the id the registry matches on; the raw constructor
    /// parses a full header from offset 0. Every class below follows this pattern.
    /// </summary>
    internal class ObexHeader_AppParameters : ObexHeader
    {
        public ObexHeader_AppParameters()
        {
            m_HeaderId = ObexHeaderIdEnum.AppParameters;
        }

        public ObexHeader_AppParameters(byte[] raw)
        {
            // The stored id is whatever raw[0] holds, not necessarily AppParameters, and bytes
            // past the encoded length are ignored; invalid input throws from Parse.
            Parse(raw, 0);
        }

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }

    internal class ObexHeader_AuthChallenge : ObexHeader
    {
        public ObexHeader_AuthChallenge()
        {
            m_HeaderId = ObexHeaderIdEnum.AuthenticateChallenge;
        }

        public ObexHeader_AuthChallenge(byte[] raw)
        {
            Parse(raw, 0);
        }

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }

    internal class ObexHeader_AuthResponse : ObexHeader
    {
        public ObexHeader_AuthResponse()
        {
            m_HeaderId = ObexHeaderIdEnum.AuthenticateResponse;
        }

        public ObexHeader_AuthResponse(byte[] raw)
        {
            Parse(raw, 0);
        }

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }

    internal class ObexHeader_Body : ObexHeader
    {
        public ObexHeader_Body()
        {
            m_HeaderId = ObexHeaderIdEnum.Body;
        }

        public ObexHeader_Body(byte[] raw)
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Reads the length field, which counts the id and length bytes too: a 3-byte payload gives
        /// 6. With fewer than two stored bytes, e.g. right after the parameterless constructor, it
        /// throws IndexOutOfRangeException.
        /// </summary>
        public ushort Length => (ushort)(m_HeaderValue[0] << 8 | m_HeaderValue[1]);

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }

    internal class ObexHeader_ConnectionId : ObexHeader
    {
        public ObexHeader_ConnectionId()
        {
            m_HeaderId = ObexHeaderIdEnum.ConnectionId;
        }

        public ObexHeader_ConnectionId(byte[] raw)
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Four-byte big-endian value; reading gives 0 if the stored id is not a four-byte type.
        /// </summary>
        public uint Data { get { return ValueAsUInt32; } set { ValueAsUInt32 = value; } }
    }

    internal class ObexHeader_Count : ObexHeader
    {
        public ObexHeader_Count()
        {
            m_HeaderId = ObexHeaderIdEnum.Count;
        }

        public ObexHeader_Count(byte[] raw)
        {
            Parse(raw, 0);
        }

        public uint Data { get { return ValueAsUInt32; } set { ValueAsUInt32 = value; } }
    }

    internal class ObexHeader_Description : ObexHeader
    {
        public ObexHeader_Description()
        {
            m_HeaderId = ObexHeaderIdEnum.Description;
        }

        public ObexHeader_Description(byte[] raw)
        {
            Parse(raw, 0);
        }

        /// <summary>
        /// Reading gives an empty string when fewer than four bytes are stored; writing null or
        /// empty stores only the length field.
        /// </summary>
        public string Data { get { return ValueAsString; } set { ValueAsString = value; } }
    }

    /// <summary>
    /// Shares Body's Length and Data; only the id differs.
    /// </summary>
    internal class ObexHeader_EndOfBody : ObexHeader_Body
    {
        public ObexHeader_EndOfBody()
                    : base()
        {
            // Body's constructor has already set the Body id, so this overwrites it, giving the
            // registry separate entries for the two ids.
            m_HeaderId = ObexHeaderIdEnum.EndOfBody;
        }

        public ObexHeader_EndOfBody(byte[] raw)
        {
            Parse(raw, 0);
        }
    }

    internal class ObexHeader_Http : ObexHeader
    {
        public ObexHeader_Http()
        {
            m_HeaderId = ObexHeaderIdEnum.HTTP;
        }

        public ObexHeader_Http(byte[] raw)
        {
            Parse(raw, 0);
        }

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }

    internal class ObexHeader_Length : ObexHeader
    {
        public ObexHeader_Length()
        {
            m_HeaderId = ObexHeaderIdEnum.Length;
        }

        public ObexHeader_Length(byte[] raw)
        {
            Parse(raw, 0);
        }

        public uint Data { get { return ValueAsUInt32; } set { ValueAsUInt32 = value; } }
    }

    internal class ObexHeader_Name : ObexHeader
    {
        public ObexHeader_Name()
        {
            m_HeaderId = ObexHeaderIdEnum.Name;
        }

        public ObexHeader_Name(byte[] raw)
        {
            Parse(raw, 0);
        }

        public string Data { get { return ValueAsString; } set { ValueAsString = value; } }
    }

    internal class ObexHeader_ObjectClass : ObexHeader
    {
        public ObexHeader_ObjectClass()
        {
            m_HeaderId = ObexHeaderIdEnum.ObjectClass;
        }

        public ObexHeader_ObjectClass(byte[] raw)
        {
            Parse(raw, 0);
        }

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }

    internal class ObexHeader_Target : ObexHeader
    {
        public ObexHeader_Target()
        {
            m_HeaderId = ObexHeaderIdEnum.Target;
        }

        public ObexHeader_Target(byte[] raw)
        {
            Parse(raw, 0);
        }

        public byte[] Data { get { return ValueAsByteSeq; } set { ValueAsByteSeq = value; } }
    }
}
