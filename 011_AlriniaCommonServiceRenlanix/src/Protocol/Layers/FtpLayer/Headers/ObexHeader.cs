using System;
using System.Collections.Generic;
using System.Reflection;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Headers
{
    /// <summary>
    /// Headers are used to pass commands, data, and other information between the client
    /// and the server.The location within the packet and the representation depend on the
    /// value of the header— every header is self delimited. Residual header data is always passed
    /// through unchanged;
    ///
    /// Headers which are unrecognized are treated as unchanged
    /// by sender.Devices are only required to support the headers required by the desired
    /// service. Unknown headers are not to be treated as errors.
    ///
    /// Header Format
    /// ID(1 byte) Value(variable length)
    ///
    /// ID: One byte id containing the header ID, and encoding type.
    /// Value: This field contains a sequence of zero or more bytes of information encoded in one
    /// of the following encodings dependent on the high two bits of the header ID field;
    /// 00 - A null terminated Unicode text string.
    /// Null strings have no length;  they are an empty sequence followed by a NULL pad
    /// byte.The string is encoded with the high byte first.  i.e. \u0048\u0065\u006C\u006C\u006F\u0000 = “Hello” in Unicode.
    /// 01 - A byte sequence with a 3-byte header-length prefix.
    /// The byte sequence is not null terminated.  Not all strings need to be null
    /// terminated, this is one such example.
    /// 10 - 1 byte quantity.
    /// Care must be taken is assuming this to be a single bit value.
    /// 11 - 4 byte quantity.
    ///
    ///
    /// </summary>
    public abstract class ObexHeader
    {
        /// <summary>
        /// This value determines what OBEX defined header Value contains.
        /// A sender will generally never send header values unknown to the receiver,
        /// the sender need only be able to recognize headers which it is able to receive.
        /// Two bits of the Header_Code are used to determine the length and Type of the Header.
        /// </summary>
        [Flags]
        public enum IdBitEnum : byte
        {
            /// <summary>
            /// UNICODE string Header = 0x00
            /// </summary>
            UnicodeText = 0x00,
            /// <summary>
            /// Sequence of bytes Header = 0x40
            /// </summary>
            ByteSequence = 0x40,
            /// <summary>
            /// 1 byte quantity Header = 0x80
            /// </summary>
            OneByteQuantity = 0x80,
            /// <summary>
            /// 4 byte quantity Header = 0xC0
            /// </summary>
            FourByteQuantity = 0xC0,
            /// <summary>
            /// Mask 0xc0
            /// </summary>
            Mask = 0xC0
        }

        /// <summary>
        /// This enumerated Data-Type specifies the format of the value (so that the value can
        /// be converted to a byte sequence. The network transmission format (as opposed to the
        /// local format, which could perhaps be native) of a single header is described below.
        /// </summary>
        public enum ObexHeaderIdEnum : byte
        {
            /// <summary>
            /// This header specifies the number of objects connected to by putting this succession
            /// of data packets. Optionally, this header MAY be used in the Connect request to
            /// inform a server of the number of objects that will be pushed duringthe session
            /// </summary>
            Count = 0xC0,

            /// <summary>
            /// OBEX Header Name = 0x01
            /// This header specifies the name of the object to be pushed. The naming format is
            /// dependent on the application usage and what is appropriate for the service being used.
            /// </summary>
            Name = 0x01,

            /// <summary>
            /// 3. OBEX Header Type = 0x42
            /// This header specifies the type of object being pushed (e.g. text versus image versus
            /// video). Any aspect of the object which can be determined from the requested object
            /// name should not be encoded in this header. Specifying common Object Types can
            /// increase the speed of object data processing.For example, objects can be dispatched
            /// immediately upon receipt for presentation to the user.
            /// </summary>
            Type = 0x42,

            /// <summary>
            /// OBEX Header Length = 0xC3
            /// This header specifies the length of the object in bytes.
            /// </summary>
            Length = 0xC3,

            /// <summary>
            /// OBEX Header Time = 0x44
            /// This header specifies an 8 byte time/date stamp. The time and date are encoded
            /// according to ISO 8601. The eight bytes of this header represent an octet string
            /// containing Basic Representation of dates and times, followed immediately by a basic (UTC)time indication.
            /// </summary>
            Time = 0x44,

            /// <summary>
            /// OBEX deprecated time header = 0xC4; may arrive from fudgy devices (iOS).
            /// </summary>
            TimeOld = 0xC4,

            /// <summary>
            /// OBEX Header Description = 0x05
            /// This header contains a text description of the object to be pushed. Example
            /// descriptions are “John’s Business Card” or “Electronic Business Card”.
            /// </summary>
            Description = 0x05,

            /// <summary>
            /// OBEX Header Target = 0x46
            /// This header specifies the name of the service that an operation is targeted to.
            /// </summary>
            Target = 0x46,

            /// <summary>
            /// OBEX Header Http = 0x47
            /// An octet string, the payload is an alternate representation of the data in an existing
            /// http message.
            /// </summary>
            Http = 0x47,

            /// <summary>
            /// OBEX Header Body = 0x48
            /// OBEX data, part (verus all) of an object, that immediately preceding a "last packet".
            /// </summary>
            Body = 0x48,

            /// <summary>
            /// OBEX Header End-of-Body = 0x49
            /// The final "chunk" of object data
            /// </summary>
            EndOfBody = 0x49,

            /// <summary>
            /// Identifies the OBEX peer for a specific service; may precede any operation addressed to a service, typical value is between 1 and 16 bytes (see specification)
            /// </summary>
            Who = 0x4A,

            /// <summary>
            /// Connection ID is used for association with an OBEX connection; typical value is between 4 and 5 bytes
            /// See spec for more.
            /// </summary>
            ConnectionId = 0xCB,

            /// <summary>
            /// OBEX Header Application Parameters =0x4c
            /// This header specifies extended parameters of an operation.
            /// </summary>
            AppParameters = 0x4C,

            /// <summary>
            /// Authentication challenges; see OBEX spec; values are opaque
            /// </summary>
            AuthenticateChallenge = 0x4D,

            /// <summary>
            /// Authentication responses; see OBEX spec; values are opaque.
            /// </summary>
            AuthenticateResponse = 0x4E,

            /// <summary>
            /// OBEX Header ObjectClass = 0x4F
            /// This header specifies the OBject Class of a specific object.  For ImagePush, this
            /// header is required at lease once, in the first Put request.
            /// </summary>
            ObjectClass = 0x4F
        }

        /// <summary>
        /// OBEX Header ID
        /// </summary>
        protected ObexHeaderIdEnum MHeaderId;
        /// <summary>
        /// OBEX Header values
        /// </summary>
        protected byte[] MHeaderValue;

        /// <summary>
        /// ctor
        /// </summary>
        protected ObexHeader()
        {
            // Leaves ID 0 and an empty value; every subclass's parameterless constructor
            // overwrites the ID afterwards. With an empty value, getters that index the length
            // prefix directly throw until a value is set or parsed.
            MHeaderId = 0;
            MHeaderValue = new byte[0];
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="raw"></param>
        protected ObexHeader(byte[] raw)
        {
            // The first byte is the ID and the rest is copied verbatim, including any length
            // prefix. An empty array throws before anything is stored.
            MHeaderId = (ObexHeaderIdEnum)raw[0];
            MHeaderValue = new byte[raw.Length - 1];
            Array.Copy(raw, 1, MHeaderValue, 0, MHeaderValue.Length);
        }

        /// <summary>
        /// OBEX Header ID
        /// </summary>
        public ObexHeaderIdEnum HeaderId
        {
            get => MHeaderId;
            protected set => MHeaderId = value;
        }

        /// <summary>
        /// OBEX Header values
        /// </summary>
        public byte[] HeaderValue
        {
            get => MHeaderValue;
            // Stored as given with no checks. Raw emits it right after the ID, so for text and
            // byte-sequence IDs it must already start with the two-byte length.
            set => MHeaderValue = value;
        }

        /// <summary>
        /// Type of the value
        /// </summary>
        public IdBitEnum DataType => (IdBitEnum)((byte)MHeaderId & (byte)IdBitEnum.Mask);

        /// <summary>
        /// Value converted into an unsigned int wert
        /// </summary>
        protected uint ValueAsUInt32
        {
            get
            {
                uint value = 0;
                // Big-endian, e.g. 00 00 01 2C reads as 300. It yields 0 when the ID is not in the
                // four-byte class or fewer than four bytes are held, so 0 cannot tell a missing
                // value from a real zero.
                if (DataType == IdBitEnum.FourByteQuantity && MHeaderValue.Length >= 4)
                {
                    value = (uint)((MHeaderValue[0] << 24) |
                                   (MHeaderValue[1] << 16) |
                                   (MHeaderValue[2] << 8) |
                                    MHeaderValue[3]);
                }
                return value;
            }
            set
            {
                // The DataType is not checked here. The buffer is reused when it already has four
                // bytes and replaced otherwise.
                if (MHeaderValue.Length != 4)
                {
                    MHeaderValue = new byte[4];
                }

                // Most significant byte first, e.g. 300 is written as 00 00 01 2C.
                MHeaderValue[0] = (byte)(value >> 24);
                MHeaderValue[1] = (byte)(value >> 16);
                MHeaderValue[2] = (byte)(value >> 8);
                MHeaderValue[3] = (byte)(value);
            }
        }

        /// <summary>
        /// Value converted into a byte
        /// </summary>
        protected byte ValueAsByte
        {
            get
            {
                byte value = 0;
                // It yields 0 for a non-one-byte ID or an empty value, the same as a stored zero.
                if (DataType == IdBitEnum.OneByteQuantity && MHeaderValue.Length >= 1)
                {
                    value = MHeaderValue[0];
                }

                return value;
            }
            set
            {
                if (MHeaderValue.Length != 1)
                {
                    MHeaderValue = new byte[1];
                }

                MHeaderValue[0] = value;
            }
        }

        /// <summary>
        /// Value converted into a string
        /// </summary>
        protected string ValueAsString
        {
            get
            {
                //Length = 0x0003  indicates  an  empty  string.   Strings  are  variable- length encoded (three bytes minimal).
                //String is NULL terminated.
                var value = "";
                // The first two bytes are the length prefix and are skipped. The rest is decoded
                // as UTF-16 big-endian.
                if (DataType == IdBitEnum.UnicodeText && MHeaderValue.Length >= 4)
                {
                    //Unicode encoded (UTF-16) 
                    value = System.Text.Encoding.BigEndianUnicode.GetString(MHeaderValue, 2, MHeaderValue.Length - 2).TrimEnd('\0');
                }
                return value;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // 1 ID byte, 2 length bytes, 2 per UTF-16 unit and a 2-byte zero terminator.
                    // "Hi" gives len 9 and an 8-byte value 00 09 + 4 text bytes + 00 00. Text must
                    // stay under 32766 units for len to fit the ushort.
                    var len = (ushort)(5 + value.Length * 2); //ID = 1 byte + Len = 2 Byte(Wert + NULL-Terminierung) + value (2 x len -- 2 Byte per Zeichen(Unicode) 
                    // A freshly allocated array supplies the zero terminator in its last two
                    // bytes, because the copied text stops just before them.
                    if (MHeaderValue.Length != (len - 1))
                    {
                        MHeaderValue = new byte[len - 1];
                    }
                    //Length
                    MHeaderValue[0] = (byte)(len >> 8);
                    // The length is written high byte first and counts the ID byte too, matching
                    // what Parse expects on the way in.
                    MHeaderValue[1] = (byte)(len);

                    var textBytes = System.Text.Encoding.BigEndianUnicode.GetBytes(value);
                    Array.Copy(textBytes, 0, MHeaderValue, 2, textBytes.Length);
                    //default(UTF-8) is not supported by OBEX -- OBEX Unicode streams are BigEndian encoded
                }
                else
                {
                    //Length
                    MHeaderValue = new byte[] { 0x00, 0x03 };
                }
            }
        }

        /// <summary>
        /// Treats the value as a byte sequence
        /// </summary>
        protected byte[] ValueAsByteSeq
        {
            get
            {
                var length = ((MHeaderValue[0] << 8) | MHeaderValue[1]);
                byte[] data;
                // The payload size comes from the array size minus the two prefix bytes, not from
                // the stored length field.
                if (DataType == IdBitEnum.ByteSequence && MHeaderValue.Length >= 2)
                {
                    data = new byte[MHeaderValue.Length - 2];
                    Array.Copy(MHeaderValue, 2, data, 0, data.Length);
                }
                else
                {
                    data = new byte[0];
                }
                return data;
            }
            set
            {
                // The wire length is the data plus the ID byte and two length bytes. For example,
                // 10 data bytes give 13 (00 0D) and a 12-byte value. Data must not exceed 65532
                // bytes for this to fit the ushort, and a null array throws.
                var length = (ushort)(value.Length + 3);
                if (MHeaderValue.Length != (length - 1))
                {
                    MHeaderValue = new byte[length - 1];
                }

                //Lenght = ID[1] + LSB[1] + MSB[1] + Daten[Array]
                MHeaderValue[0] = (byte)(length >> 8);
                MHeaderValue[1] = (byte)(length);

                // Copies exactly the payload, which fills everything after the prefix.
                Array.Copy(value, 0, MHeaderValue, 2, MHeaderValue.Length - 2);
            }
        }

        /// <summary>
        /// Returns the header value as an object;
        /// the cast depends on DataType
        /// </summary>
        public object ValueAsObject
        {
            get
            {
                // Masking leaves only 0x00, 0x40, 0x80 or 0xC0, and all four have a case, so the
                // default branch is never reached.
                switch (DataType)
                {
                    case IdBitEnum.UnicodeText: return ValueAsString;
                    case IdBitEnum.ByteSequence: return ValueAsByteSeq;
                    case IdBitEnum.OneByteQuantity: return ValueAsByte;
                    case IdBitEnum.FourByteQuantity: return ValueAsUInt32;
                    default: throw new InvalidOperationException();
                }
            }
            set
            {
                // The unboxing casts need the exact boxed type. For example, an int passed for a
                // four-byte header throws InvalidCastException rather than converting.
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

        /// <summary>
        /// Returns the raw bytes of the header.
        /// </summary>
        /// <returns>Bytes of the header</returns>
        public byte[] Raw
        {
            get
            {
                // This is the wire form: the ID followed by the value as stored. Text and
                // byte-sequence values already carry their length, e.g. Connection Id 1 gives CB
                // 00 00 00 01.
                var rawData = new byte[1 + MHeaderValue.Length];
                rawData[0] = (byte)HeaderId;
                System.Array.Copy(MHeaderValue, 0, rawData, 1, MHeaderValue.Length);
                return rawData;
            }
        }

        /// <summary>
        /// Query the MHeaderValue at startposition to obtain tag and length.
        /// </summary>
        /// <param name="rawdata"></param>
        /// <param name="offset"></param>
        /// <returns>Length of header</returns>
        protected ushort Parse(byte[] rawdata, int offset)
        {
            ushort length = 0;
            // At least two bytes from offset are required. The return value is the header's full
            // wire size including the ID, which the caller adds to the offset.
            if (rawdata.Length >= (2 + offset))
            {
                // The ID read here replaces the one set by the subclass constructor, so the
                // instance reports whatever ID the bytes carry.
                MHeaderId = (ObexHeaderIdEnum)rawdata[offset];

                switch (DataType)
                {
                    case IdBitEnum.UnicodeText:
                        //Mindestlänge 3 - (Id[1] + LSB[1] + MSB[1])
                        if (rawdata.Length >= 3 + offset)
                        {
                            // The big-endian length includes the ID and both length bytes. The
                            // value keeps length-1 bytes, which is the prefix plus the payload.
                            length = (ushort)((rawdata[1 + offset] << 8) | (rawdata[2 + offset]));
                            // Values below 3 cannot even hold the ID and prefix. Values past the
                            // end of the buffer would read beyond the received data. Both throw
                            // instead.
                            if (length < 3 || length > rawdata.Length - offset)
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (MHeaderValue.Length != (length - 1))
                            {
                                MHeaderValue = new byte[length - 1];
                            }
                            Array.Copy(rawdata, offset + 1, MHeaderValue, 0, MHeaderValue.Length);
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.ByteSequence:
                        //Mindestlänge 3 - (Id[1] + LSB[1] + MSB[1])
                        if (rawdata.Length >= 3 + offset)
                        {
                            // Same layout as text, e.g. 48 00 06 followed by 3 bytes gives length
                            // 6, a 5-byte value and a 3-byte payload.
                            length = (ushort)((rawdata[1 + offset] << 8) | (rawdata[2 + offset]));
                            if (length < 3 || length > rawdata.Length - offset)
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                            if (MHeaderValue.Length != (length - 1))
                            {
                                MHeaderValue = new byte[length - 1];
                            }
                            Array.Copy(rawdata, offset + 1, MHeaderValue, 0, MHeaderValue.Length);
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.OneByteQuantity:
                        //Mindestlänge 2 - (Id[1] +  Value[1])
                        if (rawdata.Length >= 2 + offset)
                        {
                            if (MHeaderValue.Length != 1)
                            {
                                MHeaderValue = new byte[1];
                            }
                            MHeaderValue[0] = rawdata[1 + offset];
                            // One-byte headers have no length field, so the size is always the ID
                            // plus one value byte.
                            length = 2;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    case IdBitEnum.FourByteQuantity:
                        //Mindestlänge 5 - (Id[1] +  Value[4])
                        if (rawdata.Length >= 5 + offset)
                        {
                            if (MHeaderValue.Length != 4)
                            {
                                MHeaderValue = new byte[4];
                            }
                            Array.Copy(rawdata, offset + 1, MHeaderValue, 0, MHeaderValue.Length);
                            // Four-byte headers have no length field, so the size is always 5.
                            length = 5;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                        break;
                    default:
                        // Unreachable in practice, since the masked ID always matches one of the
                        // four cases.
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            return length;
        }

        /// <summary>
        /// Parses the received bytes and returns a list of obex header; currently the only header we don't understand are ignored.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static List<ObexHeader> ParseToList(byte[] data)
        {
            var rxHeaders = new List<ObexHeader>();
            var offset = 0;

            // Empty input yields null rather than an empty list, so callers must check for null.
            if (data.Length == 0)
                return null;

            ushort len;
            do
            {
                // Each header is matched by its ID against the prototype list. If the ID has no
                // class, its size is taken from the encoding bits and the header is skipped.
                var x = (ObexHeaderIdEnum)data[offset];
                len = 0;
                foreach (var mLstObexHeaderClass in MLstObexHeaderClasses)
                {
                    if (mLstObexHeaderClass.HeaderId == x)
                    {
                        // A fresh instance per header keeps parsed values apart from the shared
                        // prototypes. It needs a public parameterless constructor, and any
                        // exception from Parse propagates out of ParseToList.
                        var instance = (ObexHeader)Activator.CreateInstance(mLstObexHeaderClass.GetType());
                        len = instance.Parse(data, offset);
                        if (len != 0)
                        {
                            rxHeaders.Add(instance);
                        }
                        // Advancing by the parsed wire size lands the offset on the next header's
                        // ID byte.
                        offset += len;
                        break;
                    }
                }

                if (len == 0)
                {
                    switch ((IdBitEnum)((byte)x & (byte)IdBitEnum.Mask))
                    {
                        case IdBitEnum.OneByteQuantity:
                            len = 2;
                            break;
                        case IdBitEnum.FourByteQuantity:
                            len = 5;
                            break;
                        default:
                            if (data.Length >= offset + 3)
                            {
                                len = (ushort)((data[offset + 1] << 8) | data[offset + 2]);
                                if (len < 3)
                                {
                                    len = 0;
                                }
                            }
                            break;
                    }
                    offset += len;
                }

            } while ((len != 0) && (data.Length > offset));

            return rxHeaders;
        }

        /// <summary>
        /// This is built once during type initialization. The prototypes are only used for their
        /// HeaderId during lookup. The first match wins, so two classes sharing an ID would shadow
        /// one another.
        /// </summary>
        internal static List<ObexHeader> MLstObexHeaderClasses = CreateObexHeaderClassesList();

        static List<ObexHeader> CreateObexHeaderClassesList()
        {        
            var lst = new List<ObexHeader>();
            try
            {
                // Every subclass in this assembly is instantiated through its parameterless
                // constructor. An exception ends the scan silently: types found before it stay in
                // the list and later ones are missing, so their headers stop parsing.
                foreach (var typeInfo in typeof(ObexHeader).GetTypeInfo().Assembly.DefinedTypes)
                {
                    if (typeInfo.IsSubclassOf(typeof(ObexHeader)))
                    {
                        var h = (ObexHeader)Activator.CreateInstance(typeInfo.AsType());
                        lst.Add(h);
                    }
                }
            }
            catch (Exception)
            {
            }
            return lst;
        }
    
    }
}
