/*
 * Converts device values between raw byte arrays and display strings for each DataTypeRenlanix,
 * and builds process-data signal tables and data-object fields on top of those conversions.
 * DataToString and DataFromString mirror each other: integers are big-endian, floats are
 * byte-reversed around BitConverter, and octet strings and IP addresses are stored last byte
 * first. GetByteSize gives the length that is both written and required when reading. Signals go
 * through GetListOfPbInSign, then UpdateListOfPbInSign to assign byte and bit positions, then
 * GetInputParas, which needs that order to group them into per-byte rows. FillDataObject looks up
 * an object's definition and then uses the converters to keep Data, ValueRawString and ValueString
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Common.DataDefinition.Renlanix;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using DataObject = Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.DataObject;
using System.Globalization;
using System.Net;

namespace Alrinia.FX.App.Common.CS2.Core.HART
{
    /// <summary>
    /// Has no fields and only static members, so calls share no state except the repository passed
    /// in and the LocalizationService and Command130 singletons they read.
    /// </summary>
    public class HartDefTypes
    {
        /// <summary>
        /// <Function cat="Get" subcat="DataTypes">Function to convert the data depending on the given data type</Function>
        /// </summary>
        public static string DataToString(DataTypeRenlanix dataType, byte[] data)
        {
            // A null or empty array gives an empty string, while a non-empty array shorter than
            // GetByteSize gives "?", so callers can tell missing data from data that is too short.
            if(data == null)
            {
                return "";
            }

            if(data.Length == 0)
            {
                return "";
            }

            // Once past this check, every case can index up to GetByteSize - 1 inside the array.
            // Extra trailing bytes are ignored by the numeric and text cases but printed in full
            // by the octet-string cases.
            if(GetByteSize(dataType) > data.Length)
            {
                return "?";
            }

            switch(dataType)
            {
                case DataTypeRenlanix.UINT8:
                    return data[0].ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.INT16:
                    // Integers are big-endian, with the first byte most significant. For example
                    // {0xFF, 0xFE} gives 0xFFFE, and the short cast turns that into -2.
                    return ((short)(data[1] + (data[0] << 8))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.UINT16:
                case DataTypeRenlanix.BITFIELD_16:
                case DataTypeRenlanix.BITENUM_16:
                    ushort ushortValue = (ushort)((data[1] + (data[0] << 8)));
                    return ushortValue.ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.INT32:
                    // The shifts are done in int, so a first byte of 0x80 or more makes the signed
                    // result negative.
                    int intValue = data[3] + (data[2] << 8) + (data[1] << 16) + (data[0] << 24);
                    return intValue.ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.UINT32:
                case DataTypeRenlanix.BITFIELD_32:
                {
                    // Each byte is widened to uint before shifting, so a first byte of 0x80 or
                    // more gives a large unsigned value rather than a negative int. For example
                    // {0x00, 0x00, 0x01, 0x00} gives 256.
                    uint uintValue = data[3] + ((uint)data[2] << 8) + ((uint)data[1] << 16) + ((uint)data[0] << 24);
                    return uintValue.ToString(CultureInfo.InvariantCulture);
                }
                case DataTypeRenlanix.BITENUM_32:
                {
                    uint uintValue = data[3] + ((uint)data[2] << 8) + ((uint)data[1] << 16) + ((uint)data[0] << 24);
                    return uintValue.ToString(CultureInfo.InvariantCulture);
                }
                // The maximum lengths 10, 20, 30 and 40 equal GetByteSize for these types, so the
                // size check has already made sure ToChar can read that many bytes.
                case DataTypeRenlanix.VisibleString8:
                    return ToChar(data, 10);
                case DataTypeRenlanix.VisibleString16:
                    return ToChar(data, 20);
                case DataTypeRenlanix.VisibleString24:
                    return ToChar(data, 30);
                case DataTypeRenlanix.VisibleString32:
                    return ToChar(data, 40);
                case DataTypeRenlanix.FLOAT:
                {
                    // The four bytes are copied in reverse order and read with BitConverter, matching
                    // DataFromString, which writes them reversed.
                    byte[] FloatByte = new byte[4];
                    for(int i = 0; i < FloatByte.Length; i++)
                    {
                        FloatByte[i] = data[FloatByte.Length - 1 - i];
                    }

                    float result = BitConverter.ToSingle(FloatByte, 0);
                    // Unlike the integer cases, the float is printed with the current culture.
                    // Convert.ToSingle in DataFromString also parses with the current culture, so
                    // the text round-trips on the same machine.
                    return result.ToString(CultureInfo.CurrentCulture);
                }
                case DataTypeRenlanix.TIME16:
                    return ((ushort)((data[1] + (data[0] << 8)))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.TIME32:
                    return (data[3] + ((uint)data[2] << 8) + ((uint)data[1] << 16) + ((uint)data[0] << 24)).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.TIME48:
                    // TIME48 occupies 8 bytes per GetByteSize, read as one big-endian ulong.
                    return (data[7] + ((ulong)data[6] << 8) + ((ulong)data[5] << 16) + ((ulong)data[4] << 24) + ((ulong)data[3] << 32) + ((ulong)data[2] << 40) + ((ulong)data[1] << 48) + ((ulong)data[0] << 56)).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.OCTETSTRING16:
                case DataTypeRenlanix.OCTETSTRING24:
                case DataTypeRenlanix.OCTETSTRING32:
                case DataTypeRenlanix.OCTETSTRING48:
                case DataTypeRenlanix.OCTETSTRING64:
                case DataTypeRenlanix.OCTETSTRING128:
                case DataTypeRenlanix.CONSTAINTLESS:
                case DataTypeRenlanix.BITENUM:
                    // These types print the whole array as hex with the last byte first, not just
                    // GetByteSize bytes; ToOctetString does the formatting.
                    return ToOctetString(data);
                case DataTypeRenlanix.IP_ADDRESS:
                    // The size check guarantees at least four bytes, which ToIpAddress reverses
                    // into dotted form.
                    return ToIpAddress(data);
                default:
                    // Any type without a case gives an empty string, even when data is present.
                    return String.Empty;
            }
        }

        /// <summary>
        /// <Function cat="Set" subcat="DataTypes">Function to convert the string to a byte array depending on the data type</Function>
        /// </summary>
        public static byte[] DataFromString(DataTypeRenlanix dataType, string value)
        {
            // value is dereferenced before any null test, so it must not be null. Text starting
            // with "?" (the marker DataToString and FillDataObject produce), or empty text for a
            // non-string type, returns a single zero byte whatever the type's size. Empty text for
            // a string type instead falls through to an all-zero buffer.
            if(value.StartsWith("?") || (String.IsNullOrEmpty(value) && dataType != DataTypeRenlanix.VisibleString8 && dataType != DataTypeRenlanix.VisibleString16 && dataType != DataTypeRenlanix.VisibleString24 && dataType != DataTypeRenlanix.VisibleString32))
            {
                return new byte[1];
            }

            // The buffer is sized by GetByteSize, so a type without a case below comes back as
            // that many zero bytes, and unknown types get one zero byte.
            byte[] converted = new byte[GetByteSize(dataType)];

            switch(dataType)
            {
                case DataTypeRenlanix.UINT8:
                    // Convert.ToByte and the other Convert calls below parse with the current
                    // culture. They throw FormatException or OverflowException on unreadable or
                    // out-of-range text rather than returning a default; for example "256"
                    // overflows here.
                    converted[0] = Convert.ToByte(value);
                    break;
                case DataTypeRenlanix.INT16:
                {
                    short temp = Convert.ToInt16(value);
                    // Values are written most significant byte first, mirroring DataToString, so
                    // -2 becomes {0xFF, 0xFE}.
                    converted[0] = (byte)(temp >> 8);
                    converted[1] = (byte)temp;
                    break;
                }
                case DataTypeRenlanix.UINT16:
                case DataTypeRenlanix.BITENUM_16:
                case DataTypeRenlanix.BITFIELD_16:
                {
                    ushort temp16 = Convert.ToUInt16(value);
                    converted[0] = (byte)(temp16 >> 8);
                    converted[1] = (byte)temp16;
                    break;
                }
                case DataTypeRenlanix.INT32:
                {
                    int temp32 = Convert.ToInt32(value);
                    converted[0] = (byte)(temp32 >> 24);
                    converted[1] = (byte)(temp32 >> 16);
                    converted[2] = (byte)(temp32 >> 8);
                    converted[3] = (byte)temp32;
                    break;
                }
                case DataTypeRenlanix.UINT32:
                case DataTypeRenlanix.BITFIELD_32:
                case DataTypeRenlanix.BITENUM_32:
                {
                    uint u32 = Convert.ToUInt32(value);
                    converted[0] = (byte)(u32 >> 24);
                    converted[1] = (byte)(u32 >> 16);
                    converted[2] = (byte)(u32 >> 8);
                    converted[3] = (byte)u32;
                    break;
                }
                case DataTypeRenlanix.VisibleString8:
                case DataTypeRenlanix.VisibleString16:
                case DataTypeRenlanix.VisibleString24:
                case DataTypeRenlanix.VisibleString32:
                {
                    // Text longer than the buffer is cut off and shorter text is zero-padded. "AB"
                    // into VisibleString8 gives 0x41, 0x42 and eight zero bytes, which ToChar
                    // reads back as "AB" because it stops at the first zero.
                    int length = converted.Length >= value.Length ? value.Length : converted.Length;
                    for(int i = 0; i < length; i++)
                    {
                        // Convert.ToByte on a char throws OverflowException for characters above
                        // code 255.
                        converted[i] = Convert.ToByte(value[i]);
                    }

                    for(int i = length; i < converted.Length; i++)
                    {
                        converted[i] = 0;
                    }

                    break;
                }
                case DataTypeRenlanix.FLOAT:
                {
                    // BitConverter.GetBytes returns the value in machine byte order, and filling
                    // converted from its end reverses that order.
                    byte[] data = BitConverter.GetBytes(Convert.ToSingle(value));
                    int i = data.Length - 1;
                    foreach(byte b in data)
                    {
                        converted[i--] = b;
                    }

                    break;
                }
                case DataTypeRenlanix.TIME16:
                {
                    ushort uintValue = Convert.ToUInt16(value);
                    converted[0] = (byte)(uintValue >> 8);
                    converted[1] = (byte)uintValue;
                    break;
                }
                case DataTypeRenlanix.TIME32:
                {
                    uint uintValue = Convert.ToUInt32(value);
                    converted[0] = (byte)(uintValue >> 24);
                    converted[1] = (byte)(uintValue >> 16);
                    converted[2] = (byte)(uintValue >> 8);
                    converted[3] = (byte)uintValue;
                    break;
                }
                case DataTypeRenlanix.TIME48:
                {
                    // All 64 bits of the value go into the 8-byte buffer, most significant byte
                    // first.
                    ulong uintValue = Convert.ToUInt64(value);
                    converted[0] = (byte)(uintValue >> 56);
                    converted[1] = (byte)(uintValue >> 48);
                    converted[2] = (byte)(uintValue >> 40);
                    converted[3] = (byte)(uintValue >> 32);
                    converted[4] = (byte)(uintValue >> 24);
                    converted[5] = (byte)(uintValue >> 16);
                    converted[6] = (byte)(uintValue >> 8);
                    converted[7] = (byte)uintValue;
                    break;
                }
                case DataTypeRenlanix.OCTETSTRING16:
                case DataTypeRenlanix.OCTETSTRING24:
                case DataTypeRenlanix.OCTETSTRING32:
                case DataTypeRenlanix.OCTETSTRING48:
                case DataTypeRenlanix.OCTETSTRING64:
                case DataTypeRenlanix.OCTETSTRING128:
                case DataTypeRenlanix.CONSTAINTLESS:
                case DataTypeRenlanix.BITENUM:
                    // The hex text must have exactly two digits per buffer byte, otherwise
                    // DataFromOctetString throws FormatException.
                    DataFromOctetString(value, converted, converted.Length);
                    break;
                case DataTypeRenlanix.IP_ADDRESS:
                {
                    // The result comes straight from DataFromIpAddress, so the four-byte buffer
                    // above is not used and the length follows the parsed address.
                    return DataFromIpAddress(value);
                }
            }

            return converted;
        }

        /// <summary>
        /// Gives the byte count each type occupies. DataFromString uses it as the buffer length and
        /// DataToString as the minimum input length; types not listed count as 1 byte.
        /// </summary>
        public static int GetByteSize(DataTypeRenlanix datatype)
        {
            switch(datatype)
            {
                case DataTypeRenlanix.UINT8:
                    return 1;
                case DataTypeRenlanix.INT16:
                    return 2;
                case DataTypeRenlanix.UINT16:
                case DataTypeRenlanix.BITENUM_16:
                    return 2;
                case DataTypeRenlanix.INT32:
                    return 4;
                case DataTypeRenlanix.UINT32:
                    return 4;
                case DataTypeRenlanix.VisibleString8:
                    return 10;
                case DataTypeRenlanix.VisibleString16:
                    return 20;
                case DataTypeRenlanix.VisibleString24:
                    return 30;
                case DataTypeRenlanix.VisibleString32:
                    return 40;
                case DataTypeRenlanix.BITFIELD_16:
                    return 2;
                case DataTypeRenlanix.FLOAT:
                    return 4;
                case DataTypeRenlanix.TIME16:
                    return 2;
                case DataTypeRenlanix.BITENUM:
                case DataTypeRenlanix.TIME32:
                    return 4;
                case DataTypeRenlanix.CONSTAINTLESS:
                case DataTypeRenlanix.TIME48:
                    return 8;
                case DataTypeRenlanix.BITFIELD_32:
                    return 4;
                case DataTypeRenlanix.OCTETSTRING16:
                    return 16;
                case DataTypeRenlanix.OCTETSTRING24:
                    return 24;
                case DataTypeRenlanix.OCTETSTRING32:
                    return 32;
                case DataTypeRenlanix.OCTETSTRING48:
                    return 48;
                case DataTypeRenlanix.OCTETSTRING64:
                    return 64;
                case DataTypeRenlanix.OCTETSTRING128:
                    return 128;
                case DataTypeRenlanix.BITENUM_32:
                    return 4;
                case DataTypeRenlanix.IP_ADDRESS:
                    return 4;
            }

            return 1;
        }

        public static int GetBitSize(DataTypeRenlanix datatype)
        {
            // Bit fields count as a single bit, which UpdateListOfPbInSign treats as a bit signal
            // packed into a shared byte. Every other type takes GetByteSize * 8 bits.
            if(datatype == DataTypeRenlanix.BITFIELD_16 || datatype == DataTypeRenlanix.BITFIELD_32)
            {
                return 1;
            }

            return GetByteSize(datatype) * 8;
        }

        /// <summary>
        /// Converts a string into an integer value
        /// </summary>
        /// <param name="strValue">string that should be converted</param>
        /// <param name="prefix">string that is replaced by empty string in strValue</param>
        /// <returns>converted integer; in case of error 0</returns>
        public static int GetIntFromString(string strValue, string prefix = null)
        {
            int myInt;
            string myValue = strValue;
            // Without a prefix, every digit is kept and all other characters are dropped, so
            // "P_012a3" becomes "0123" and parses as 123. A minus sign is dropped as well, so this
            // path never gives a negative number.
            if(String.IsNullOrEmpty(prefix))
            {
                StringBuilder sb = new StringBuilder();
                foreach(char c in strValue)
                {
                    if(c >= '0' && c <= '9')
                    {
                        sb.Append(c);
                    }
                }

                myValue = sb.ToString();
            }
            else
            {
                if(strValue.Length > prefix.Length)
                {
                    // A prefix starting with "#" acts as a wildcard: that many leading characters
                    // are cut off without comparing them, so "###_" turns "XYZ_42" into "42". A
                    // string no longer than the prefix, or one not starting with a non-wildcard
                    // prefix, is parsed unchanged.
                    if(prefix.StartsWith("#") || strValue.StartsWith(prefix))
                    {
                        myValue = strValue.Substring(prefix.Length);
                    }
                }
            }

            // TryParse leaves myInt at 0 on failure, including overflow past Int32.MaxValue, which
            // is where the 0 error result comes from.
            Int32.TryParse(myValue, out myInt);
            return myInt;
        }

        public static ObservableCollection<PbInSign> GetListOfPbInSign(DataDefinitionServiceRenlanix backend)
        {
            // Signals are found by name: each process-data object whose name starts with this
            // prefix is one signal, and the rest of its name is its position.
            var prefix = "LnkNr_PBIn_Sign";

            ObservableCollection<PbInSign> myResult = new ObservableCollection<PbInSign>();

            foreach(var dataObject in backend.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.ProcData).Where(param => param.Name.StartsWith(prefix)).ToList())
            {
                PbInSign pbSign = new PbInSign();

                pbSign.PrmId = dataObject.ID;
                // PrzId is built from the object's default value, so a default of 7 yields
                // "PZD_7".
                pbSign.PrzId = "PZD_" + dataObject.ValueAbstract.GetValueDefaultAsString();

                int position;

                // A name suffix that is not an integer leaves position at 0; "LnkNr_PBIn_Sign12"
                // gives 12.
                int.TryParse(dataObject.Name.Substring(prefix.Length), out position);

                pbSign.Position = position;
                myResult.Add(pbSign);
            }

            // OrderBy is stable, so signals with equal positions keep repository order. ProcData
            // is not set here, and UpdateListOfPbInSign skips items whose ProcData is null.
            myResult = new ObservableCollection<PbInSign>(myResult.OrderBy(item => item.Position));
            return myResult;
        }

        /// <summary>
        /// Updated die Properties in dem übergebenen PbInSigns
        /// ausgehend vom PrmId bzw. Position vom Signal wird BitNumber ByteNumber BitSize berechnet
        /// </summary>
        public static bool UpdateListOfPbInSign(ObservableCollection<PbInSign> list)
        {
            // valueShift is the running bit offset from the start of the process data. Items are
            // laid out in list order with no gaps, so the list must already be sorted by position.
            int valueShift = 0;

            foreach(PbInSign item in list)
            {
                if(item.ProcData == null)
                {
                    continue;
                }

                int bitSize = HartDefTypes.GetBitSize((DataTypeRenlanix)item.ProcData.ElementType);
                // ByteNumber is 1-based. For example, three bit signals get byte 1 with bit
                // numbers 7, 6 and 5 and leave valueShift at 3. A following UINT16 then also gets
                // byte 1 (1 + 3 / 8) and moves valueShift to 19, so the next item starts at byte
                // 3.
                int byteNumber = 1 + (valueShift / 8);

                item.BitSize = bitSize;
                item.ByteNumber = byteNumber;
                item.BitNumber = 0;

                if(bitSize == 1)
                {
                    // Bits are numbered from the most significant end, so the first bit of a byte
                    // is bit 7. Non-bit items keep BitNumber 0.
                    int bitNumber = 7 - (valueShift % 8);
                    item.BitNumber = bitNumber;
                }

                valueShift += bitSize;
            }

            // The result is true in every case.
            return true;
        }

        /// <summary>
        /// Prepares a list with data for each byte of the PROC Data in Register Device Status
        /// </summary>
        public static List<String[]> GetInputParas(ObservableCollection<PbInSign> list)
        {
            List<String[]> inputParas = new List<String[]>();

            ///auxilliary variables
            /// iBytePos defines the byte number of the next PROC Data byte 
            int iBytePos = 0;

            Boolean bBitstring = false;

            /// e.g. for PROC Data byte 'Byte 5' the following parameters are set: 
            /// paraArray[0]="bit8" (bit signals) or "byte1" (8 and 16 bits) 
            /// paraArray[1]="Byte 5" if 8-bit or "Byte 5/6" if 16-bit 
            /// paraArray[2]= index of PROC Data byte 5 (4)
            /// paraArray[3]... = assigned bit signals, or signal, minimum, maximum and scale flag 
            String[] paraArray = null;

            /// maximum number of items in PROC Data list defines when the creation of the list is ready 
            int iMaxProcData = Command130.Instance.CommandValuesOut.Count;

            // The list must carry the ByteNumber, BitSize and BitNumber values from
            // UpdateListOfPbInSign and be ordered by byte number. A new row starts only when
            // ByteNumber exceeds the previous one.
            foreach(var item in list)
            {
                /// PROC Data byte must be increased to new byte number 
                if(item.ByteNumber > iBytePos)
                {
                    ///increase counter of the last PROC Data byte
                    iBytePos = item.ByteNumber;

                    // The first item of a byte decides the row kind, and that bit-or-value choice
                    // then holds for every later item with the same byte number.
                    bBitstring = item.BitSize == 1;

                    /// if maximum PROC Data bytes is reached end loop 
                    if(iBytePos > iMaxProcData)
                    {
                        // The list stops once a byte number passes the count of command values.
                        // That byte and all later ones are left out; the last byte, whose 0-based
                        // index is count - 1, is still listed.
                        break;
                    }

                    if(bBitstring)
                    {
                        /// creation of array that contains actual PROC Data byte 
                        paraArray = new String[3 + 8]; //Byte8 block 8 reserved values + 3 headers

                        // actual variable added to the list of PROC Data byte information
                        inputParas.Add(paraArray);

                        ///sets the header information 
                        paraArray[0] = "bit8";
                        paraArray[1] = String.Format("Byte {0}", iBytePos);
                        paraArray[2] = String.Format("{0}", iBytePos - 1);
                    }
                    else
                    {
                        /// defines the length of the actual PROC Data byte
                        int iDivSize = (item.BitSize > 8) ? 2 : 1;

                        /// creates array of PROC Data parameters
                        paraArray = new String[3 + 4];
                        /// appends array of PROC Data bytes to the parameters list 
                        inputParas.Add(paraArray);

                        /// sets the header informaiton 
                        paraArray[0] = "byte1";
                        // Any size above 8 bits, 32-bit values included, gets the two-byte label
                        // such as "Byte 5/6".
                        paraArray[1] = String.Format("Byte {0}", iBytePos) + ((iDivSize > 1) ? String.Format("/{0}", iBytePos + 1) : "");
                        paraArray[2] = String.Format("{0}", iBytePos - 1);
                        // A value row takes its entries from the item that opened it only, so that
                        // item's ProcData must be set. The scale flag is "1" when Scalefactor is
                        // below 1 and "0" otherwise.
                        paraArray[3] = item.PrzId;
                        paraArray[4] = item.ProcData.ValueMin;
                        paraArray[5] = item.ProcData.ValueMax;
                        paraArray[6] = item.ProcData.Scalefactor < 1 ? "1" : "0";
                    }
                }

                if(bBitstring)
                {
                    // While a bit row is open, each item with the same byte number, including the
                    // one that opened the row, is stored at slot 3 + BitNumber. Bit 0 therefore
                    // lands in slot 3 and bit 7 in slot 10 of the 11-entry array.
                    paraArray[3 + item.BitNumber] = item.PrzId;
                }
            }

            // Items in a value row after the first are not added; only bit rows collect several
            // items.
            return inputParas;
        }

        /// <summary>
        /// sets remaining properties for basic data object (equals to HaDD)
        /// only for parameters and proc data
        /// </summary>
        /// <param name="dataObject">base data object - HaDD </param>
        /// <param name="backend">DataObjectManager</param>
        public static void FillDataObject(DataObject dataObject, DataDefinitionServiceRenlanix backend)
        {
            if(dataObject == null)
            {
                return;
            }

            // The description is localized before the ObjectId check, with the current description
            // passed as the last argument, so even an object without an ObjectId gets this step.
            dataObject.Description = LocalizationService.Instance.GetDataObjectText(dataObject.ObjectId, TextType.Description, AlternativeTextType.None, dataObject.Description);

            DataObjectRenlanix aumDataObject = null;

            if(String.IsNullOrEmpty(dataObject.ObjectId))
            {
                return;
            }

            // The definition lookup runs only when neither flag is set yet. An object already
            // marked as parameter or process data keeps its ElementType, Unit, Scalefactor and
            // range as they are.
            if(!dataObject.IsParameter && !dataObject.IsProcData)
            {
                // The ObjectId prefix decides both the kind and whether a definition is fetched.
                // Any other prefix leaves aumDataObject null, and the object is then marked
                // unknown below.
                if(dataObject.ObjectId.StartsWith(ObjectPrefixes.ParameterPrefixWithUnderscore))
                {
                    dataObject.IsParameter = true;
                    aumDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                }
                else if(dataObject.ObjectId.StartsWith(ObjectPrefixes.ProcDataPrefixWithUnderscore))
                {
                    dataObject.IsProcData = true;
                    aumDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                }

                if(aumDataObject != null)
                {
                    // The "###_" prefix cuts the first four characters whatever they are, so an id
                    // like "XYZ_42" gives 42. An id whose number does not parse gives 0 and is
                    // treated as unknown.
                    dataObject.Id = HartDefTypes.GetIntFromString(dataObject.ObjectId, "###_");

                    if(dataObject.Id == 0)
                    {
                        aumDataObject = null;
                    }
                }

                if(aumDataObject == null)
                {
                    // Unknown objects get cleared type data and "?" as both value strings, and the
                    // method returns before any byte conversion.
                    dataObject.ElementType = 0;
                    dataObject.DataType = string.Empty;
                    dataObject.Unit = String.Empty;
                    dataObject.Scalefactor = 0;
                    dataObject.ValueRawString = "?";
                    dataObject.ValueString = "?";
                    return;
                }
                else //data is not unknown
                {
                    // ElementType holds the numeric DataTypeRenlanix value and is cast back to that
                    // type for every conversion below.
                    dataObject.ElementType = (ushort)DataTypeExtensionsRepository.GetExtension((Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType)aumDataObject.DataType).DataTypeRenlanix;
                    dataObject.DataType = aumDataObject.DataType.ToString();

                    DataObjectValue vb = aumDataObject.ValueAbstract;

                    if(vb is DataObjectValueEnum)
                    {
                        dataObject.HasValueList = true;
                    }

                    DataObjectValueScaled vs = vb as DataObjectValueScaled;

                    // Scale, unit and range are copied only for scaled values; for other value
                    // kinds these fields keep whatever they held.
                    if(vs != null)
                    {
                        dataObject.Scalefactor = vs.ScaleFactor;
                        dataObject.Unit = vs.UnitString;
                        dataObject.ValueMin = vs.ValueMin.ToString();
                        dataObject.ValueMax = vs.ValueMax.ToString();
                    }
                }
            }

            /// for trying to make stuff work without the DD
            if(dataObject.Data != null)
            {
                // Data and ValueRawString are synced in one direction only: bytes with no raw text
                // are decoded, and raw text with no bytes is encoded. When both or neither are
                // set, nothing changes.
                if(string.IsNullOrEmpty(dataObject.ValueRawString))
                {
                    dataObject.ValueRawString = HartDefTypes.DataToString((DataTypeRenlanix)dataObject.ElementType, dataObject.Data);
                }
            }
            else
            {
                if(!string.IsNullOrEmpty(dataObject.ValueRawString))
                {
                    // DataFromString throws when the raw text does not parse for the element type,
                    // and that exception leaves this method.
                    dataObject.Data = HartDefTypes.DataFromString((DataTypeRenlanix)dataObject.ElementType, dataObject.ValueRawString);
                }
            }

            // The display value is built only once; an existing ValueString is kept.
            if(String.IsNullOrEmpty(dataObject.ValueString) && !String.IsNullOrEmpty(dataObject.ValueRawString))
            {
                string result = dataObject.ValueRawString;

                if(dataObject.HasValueList)
                {
                    // The definition is fetched again because aumDataObject is still null when the
                    // lookup block above was skipped for an already classified object.
                    if(dataObject.IsParameter)
                    {
                        aumDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                    }
                    else if(dataObject.IsProcData)
                    {
                        aumDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                    }

                    DataObjectValueEnum vel = aumDataObject?.ValueAbstract as DataObjectValueEnum;

                    if(vel != null)
                    {
                        // Entries are matched by comparing each item's value text with the raw
                        // string, and the shown text is the localized text of the matching entry's
                        // ID. With no match, the raw string stays.
                        SelectableValueListItem item = vel.SelectableValueList.SelectableItems.FirstOrDefault(x => x.ValueListItem.Value.ToString() == dataObject.ValueRawString);
                        if(item != null)
                        {
                            result = LocalizationService.Instance.GetText(item.ValueListItem.ID);
                        }
                    }
                }

                // Scaling applies only for a positive factor other than 1; for example raw "21"
                // with factor 2 shows "42". Text that Decimal.TryParse cannot read becomes 0.
                if(dataObject.Scalefactor > 0 && Math.Abs(dataObject.Scalefactor - 1) > 0)
                {
                    Decimal val;
                    Decimal.TryParse(result, out val);
                    val = val * dataObject.Scalefactor;
                    result = val.ToString(CultureInfo.CurrentCulture);
                }

                dataObject.ValueString = result;
            }
        }

        /// <summary>
        /// <Function cat="Get" subcat="DataTypes">A function that converts a 4-byte array to an IP address</Function>
        /// </summary>
        private static string ToIpAddress(byte[] data)
        {
            // Throws on null input or fewer than four bytes; DataToString's size check keeps its
            // own calls out of both cases.
            if(data == null)
            {
                throw new ArgumentNullException("data");
            }

            if(data.Length < 4)
            {
                throw new ArgumentException("Byte array too short for an IP address");
            }

            // The array is reversed so its last byte becomes the first octet: bytes d, c, b, a
            // print as a.b.c.d. IPAddress accepts only 4 or 16 bytes, so input of any other length
            // throws.
            return new IPAddress(data.Reverse().ToArray()).ToString();
        }

        /// <summary>
        /// <Function cat="Get" subcat="DataTypes">A function that converts a byte array into an octet string</Function>
        /// </summary>
        private static string ToOctetString(byte[] data)
        {
            if(data == null || data.Length < 1)
            {
                return string.Empty;
            }

            StringBuilder t = new StringBuilder();
            // Bytes are written last first as two upper-case hex digits each, so {0x01, 0xAB}
            // gives "AB01"; DataFromOctetString reverses this.
            for(int i = data.Length - 1; i >= 0; i--)
            {
                t.AppendFormat("{0:X2}", data[i]);
            }

            return t.ToString();
        }

        /// <summary>
        /// <Function cat="Get" subcat="DataTypes">A function that converts a byte array into a string</Function>
        /// </summary>
        private static string ToChar(byte[] bytes, int maxLen)
        {
            string strChar = "";
            // Reading stops at the first zero byte. bytes[i] is read before the length test, so
            // bytes must hold at least maxLen entries unless a zero comes sooner; DataToString's
            // size check ensures this.
            for(int i = 0; i < maxLen; i++)
            {
                if(bytes[i] == 0)
                {
                    break;
                }

                if(i < bytes.Length)
                {
                    // Convert.ToChar maps each byte to the char with the same code, 0 to 255.
                    strChar = strChar + Convert.ToChar(bytes[i]);
                }
                else
                {
                    strChar = strChar + " ";
                }
            }

            return strChar;
        }

        /// <summary>
        /// <Function cat="Set" subcat="DataTypes">A function that converts a IP address into Byte array</Function>
        /// </summary>
        private static byte[] DataFromIpAddress(string value)
        {
            if(value == null)
            {
                throw new ArgumentNullException("value");
            }

            // distinguish whether IP address string or hexadecimal number 
            if(IsHexNumber(value))
            {
                // Eight hex digits are parsed as one 32-bit number, which BitConverter writes in
                // machine order. On a little-endian machine the last two digits become the first
                // byte, which matches the layout of the dotted branch below.
                return BitConverter.GetBytes(UInt32.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            else
            {
                // Dotted text a.b.c.d gives bytes d, c, b, a, which ToIpAddress reverses back.
                // IPAddress.Parse throws FormatException on text it cannot read, and an IPv6
                // address gives 16 bytes.
                return IPAddress.Parse(value).GetAddressBytes().Reverse().ToArray();
            }
        }
        private static bool IsHexNumber(string value)
        {
            // Only text of exactly eight hex digits matches, so an eight-digit string of decimal
            // digits is also read as hex, while dotted text never matches.
            Regex regex = new Regex(@"^[0-9a-fA-F]{8}$");
            return regex.Match(value).Success;
        }

        /// <summary>
        /// <Function cat="Set" subcat="DataTypes">A function that converts a octet string into byte array</Function>
        /// </summary>
        private static void DataFromOctetString(String octetString, byte[] outData, int length)
        {
            if(octetString == null)
            {
                throw new ArgumentNullException("octetString");
            }

            if(outData == null)
            {
                throw new ArgumentNullException("outData");
            }

            // The text must have exactly two hex digits per output byte; otherwise FormatException
            // is thrown before outData is touched.
            if(octetString.Length != length * 2)
            {
                throw new FormatException("Wrong length of octetString!");
            }

            int i = 0, j = length - 1;
            while(i < length * 2)
            {
                // Digit pairs are read from the start while outData is filled from its end,
                // mirroring ToOctetString: "AB01" with length 2 gives outData[1] = 0xAB and
                // outData[0] = 0x01. Convert.ToByte with base 16 throws FormatException on a
                // non-hex pair.
                outData[j] = Convert.ToByte(octetString.Substring(i, 2), 16);
                i += 2;
                j--;
            }
        }
    }
}
