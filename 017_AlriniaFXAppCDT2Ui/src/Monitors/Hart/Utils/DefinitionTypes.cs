/*
 * Converts device values between big-endian byte arrays and text according to a DataTypeRenlanix
 * type, and fills HART data objects from the Renlanix definition repository. DataToString and
 * DataFromString are near inverses: multi-byte numbers are written most significant byte first,
 * while octet strings and IP addresses are stored in reversed byte order. GetByteSize sets the
 * buffer length for both directions, and GetBitSize builds on it. FillDataObject uses the
 * repository to set type, scaling and value-list data, then uses the converters to keep Data,
 * ValueRawString and ValueString consistent. The PbInSign helpers build a list of signal link
 * parameters ordered by position and then assign each entry its byte and bit offsets.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;


using ProtoReader = Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.DataObject;
using Alrinia.Common.DataDefinition.Renlanix;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using DataTypeConverter = Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using Alrinia.FX.App.Common.CS2.Core.HART;


namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Utils
{
    /// <summary>
    /// Stateless static helpers; every member is static and no state is kept between calls.
    /// </summary>
    public class DefinitionTypes
    {
        #region Convert Data

        /// <summary>
        /// konvertiert ein Byte Array in einen String abhängig vom Datentyp
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static String DataToString(DataTypeRenlanix dataType, byte[] data)
        {
            if (data == null)
                return "";
            if (data.Length == 0)
                return "";

            // The buffer must hold at least the type's full size, so an INT32 with only 2 bytes
            // gives "?". Types that GetByteSize does not list count as 1 byte and pass this check.
            if(GetByteSize(dataType) > data.Length)
                return "?";

            switch (dataType)
            {

                case DataTypeRenlanix.UINT8:
                    return data[0].ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.INT16:
                    // The value is big-endian: data[0] is the high byte. {0xFF, 0xFE} gives
                    // 0xFFFE, and the Int16 cast turns it into -2.
                    return ((Int16)(data[1] + (data[0] << 8))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.UINT16:
                case DataTypeRenlanix.BITFIELD_16:
                case DataTypeRenlanix.BITENUM_16:
                    return ((UInt16)(data[1] + (data[0] << 8))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.INT32:
                    // This is computed in int, so a high byte of 0x80 or more yields a negative
                    // result through the shift, as a signed 32-bit value should.
                    return (data[3] + (data[2] << 8) + (data[1] << 16) + (data[0] << 24)).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.UINT32:
                case DataTypeRenlanix.BITFIELD_32:
                    return ((UInt32)(data[3] + (data[2] << 8) + (data[1] << 16) + (data[0] << 24))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.BITENUM_32:
                    return ((UInt32)(data[3] + (data[2] << 8) + (data[1] << 16) + (data[0] << 24))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.VisibleString8:
                    // The size check above guarantees at least 10, 20, 30 or 40 bytes here,
                    // matching maxLen.
                    return ToChar(data, 10);
                case DataTypeRenlanix.VisibleString16:
                    return ToChar(data, 20);
                case DataTypeRenlanix.VisibleString24:
                    return ToChar(data, 30);
                case DataTypeRenlanix.VisibleString32:
                    return ToChar(data, 40);
                case DataTypeRenlanix.FLOAT:
                    {
                        var b3 = new byte[4];
                        float v;

                        for (int i = 0; i < b3.Length; i++)
                            b3[i] = data[b3.Length - 1 - i];
                        // The bytes are reversed before BitConverter reads them, matching
                        // DataFromString, which writes them reversed. The value text
                        // also uses the current culture, unlike the integer cases.
                        v = System.BitConverter.ToSingle(b3, 0);
                        return v.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    }

                case DataTypeRenlanix.TIME16:
                    return ((UInt16)(data[1] + (data[0] << 8))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.TIME32:
                    return ((UInt32)(data[3] + (data[2] << 8) + (data[1] << 16) + (data[0] << 24))).ToString(CultureInfo.InvariantCulture);
                case DataTypeRenlanix.TIME48:
                    // TIME48 reads 8 bytes, not 6, because GetByteSize gives 8 for it; data[0] is
                    // the most significant byte.
                    return ((UInt64)data[7] + ((UInt64)data[6] << 8) + ((UInt64)data[5] << 16) + ((UInt64)data[4] << 24) + ((UInt64)data[3] << 32) + ((UInt64)data[2] << 40) + ((UInt64)data[1] << 48) + ((UInt64)data[0] << 56)).ToString(CultureInfo.InvariantCulture);

                case DataTypeRenlanix.BITENUM:
                case DataTypeRenlanix.CONSTAINTLESS:
                case DataTypeRenlanix.OCTETSTRING16:
                case DataTypeRenlanix.OCTETSTRING24:
                case DataTypeRenlanix.OCTETSTRING32:
                case DataTypeRenlanix.OCTETSTRING48:
                case DataTypeRenlanix.OCTETSTRING64:
                case DataTypeRenlanix.OCTETSTRING128:
                    // These types are shown as hex of the whole buffer, last byte first; see
                    // ToOctetString.
                    return ToOctetString(data);
                case DataTypeRenlanix.IP_ADDRESS:
                    return ToIpAddress(data);

                default:
                    // Types not listed produce an empty string rather than "?".
                    return string.Empty;
            }
        }

        private static string ToIpAddress(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length < 4) throw new ArgumentException("Byte array too short for an IP address");
            return new IPAddress(data.Reverse().ToArray()).ToString();
        }

        private static string ToOctetString(byte[] data)
        {
            if (data == null || data.Length < 1)
                return string.Empty;
            StringBuilder oString = new StringBuilder();
            // The hex digits are emitted from the last byte back to the first: {0x01, 0xAB} gives
            // "AB01". DataFromOctetString reverses this again.
            for (int i = data.Length - 1; i >= 0; i--)
            {
                oString.AppendFormat("{0:X2}", data[i]);
            }
            return oString.ToString();
        }

        private static string ToChar(byte[] bytes, int maxLen)
        {
            string ret = "";
            for (int i = 0; i < maxLen; i++)
            {
                // A zero byte ends the text, so padding written by DataFromString is not shown.
                if (bytes[i] == 0x00)
                    break;
                if (i < bytes.Length)
                    ret += Convert.ToChar(bytes[i]).ToString();
                else
                    ret += " ";
            }
            return ret;
        }

        /// <summary>
        /// konvertiert einen String zu einen Byte Array abhängig vom Datentyp
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] DataFromString(DataTypeRenlanix dataType, string value)
        {
            // A leading "?" is the marker that DataToString and FillDataObject use for an unknown
            // value. That marker, or empty text for a non-string type, gives the one-byte array
            // {0} instead of a buffer of the type's size. Empty text for a VisibleString type goes
            // on and yields an all-zero buffer.
            if(value.StartsWith("?") || (string.IsNullOrEmpty(value) && 
                dataType !=  DataTypeRenlanix.VisibleString8 && dataType != DataTypeRenlanix.VisibleString16
                 && dataType != DataTypeRenlanix.VisibleString24 && dataType != DataTypeRenlanix.VisibleString32))
            {
                byte[] nullValue = { 0 };
                return nullValue;
            }

            // The buffer length comes from GetByteSize, so unlisted types get a single zeroed byte
            // and fall through the switch unchanged.
            byte[] outData = new byte[GetByteSize(dataType)];
            switch (dataType)
            {
                case DataTypeRenlanix.UINT8:
                    // Convert parses with the current culture and throws FormatException or
                    // OverflowException on bad or out-of-range text.
                    outData[0] = Convert.ToByte(value);
                    break;
                case DataTypeRenlanix.INT16:
                    {
                        Int16 temp = Convert.ToInt16(value);
                        // The high byte goes first, the inverse of DataToString: -2 gives {0xFF,
                        // 0xFE}.
                        outData[0] = (byte)(temp >> 8);
                        outData[1] = (byte)(temp);
                        break;
                    }
                case DataTypeRenlanix.UINT16:
                case DataTypeRenlanix.BITFIELD_16:
                case DataTypeRenlanix.BITENUM_16:
                    {
                        UInt16 temp = Convert.ToUInt16(value);
                        outData[0] = (byte)(temp >> 8);
                        outData[1] = (byte)(temp);
                        break;
                    }
                case DataTypeRenlanix.INT32:
                    {
                        Int32 temp = Convert.ToInt32(value);
                        outData[0] = (byte)(temp >> 24);
                        outData[1] = (byte)(temp >> 16);
                        outData[2] = (byte)(temp >> 8);
                        outData[3] = (byte)(temp);
                        break;
                    }
                case DataTypeRenlanix.UINT32:
                case DataTypeRenlanix.BITFIELD_32:
                case DataTypeRenlanix.BITENUM_32:
                    {
                        UInt32 temp = Convert.ToUInt32(value);
                        outData[0] = (byte)(temp >> 24);
                        outData[1] = (byte)(temp >> 16);
                        outData[2] = (byte)(temp >> 8);
                        outData[3] = (byte)(temp);
                        break;
                    }
                case DataTypeRenlanix.VisibleString8:
                case DataTypeRenlanix.VisibleString16:
                case DataTypeRenlanix.VisibleString24:
                case DataTypeRenlanix.VisibleString32:
                    {
                        int i;
                        // Text longer than the field is cut off and shorter text is padded with
                        // zeros. "abc" as VisibleString8 gives 61 62 63 followed by seven zero
                        // bytes. Convert.ToByte throws for a char above 255.
                        var minBytes = (outData.Length < value.Length) ? outData.Length : value.Length;
                        for (i = 0; i < minBytes; i++)
                            outData[i] = Convert.ToByte(value[i]);
                        for (; i < outData.Length; i++)
                            outData[i] = 0x00;
                        break;
                    }
                case DataTypeRenlanix.FLOAT:
                    {
                        // Parsing uses the current culture, which matches the culture DataToString
                        // uses for FLOAT output. The native bytes are then written in reverse
                        // order.
                        byte[] v = System.BitConverter.GetBytes(Convert.ToSingle(value));
                        int i = v.Length - 1;
                        foreach (byte b in v)
                            outData[i--] = b;
                        break;
                    }

                case DataTypeRenlanix.TIME16:
                    {
                        UInt16 temp = Convert.ToUInt16(value);
                        outData[0] = (byte)(temp >> 8);
                        outData[1] = (byte)(temp);
                        break;
                    }
                case DataTypeRenlanix.TIME32:
                    {
                        UInt32 temp = Convert.ToUInt32(value);
                        outData[0] = (byte)(temp >> 24);
                        outData[1] = (byte)(temp >> 16);
                        outData[2] = (byte)(temp >> 8);
                        outData[3] = (byte)(temp);
                        break;
                    }
                case DataTypeRenlanix.TIME48:
                    {
                        UInt64 temp = Convert.ToUInt64(value);
                        outData[0] = (byte)(temp >> 56);
                        outData[1] = (byte)(temp >> 48);
                        outData[2] = (byte)(temp >> 40);
                        outData[3] = (byte)(temp >> 32);
                        outData[4] = (byte)(temp >> 24);
                        outData[5] = (byte)(temp >> 16);
                        outData[6] = (byte)(temp >> 8);
                        outData[7] = (byte)(temp);
                        break;
                    }

                case DataTypeRenlanix.BITENUM:
                case DataTypeRenlanix.CONSTAINTLESS:
                case DataTypeRenlanix.OCTETSTRING16:
                case DataTypeRenlanix.OCTETSTRING24:
                case DataTypeRenlanix.OCTETSTRING32:
                case DataTypeRenlanix.OCTETSTRING48:
                case DataTypeRenlanix.OCTETSTRING64:
                case DataTypeRenlanix.OCTETSTRING128:
                    // The text must contain exactly two hex digits per byte, for example 32 digits
                    // for OCTETSTRING16.
                    DataFromOctetString(value, outData, outData.Length);
                    break;

                case DataTypeRenlanix.IP_ADDRESS:
                    // The result of DataFromIpAddress is returned instead of outData, so its
                    // length comes from the parsed address and not from GetByteSize.
                    return DataFromIpAddress(value);
            }
            return outData;
        }

        private static byte[] DataFromIpAddress(string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            return IsHexNumber(value)
                ? BitConverter.GetBytes(uint.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier))
                : IPAddress.Parse(value).GetAddressBytes().Reverse().ToArray();
        }

        /// <summary>
        /// Returns true if the given string contains a valid 8 digit hexadecimal number
        /// </summary>
        private static bool IsHexNumber(string value)
        {
            // The anchors require the whole string to be exactly eight hex digits, in either
            // letter case.
            var regex = new Regex("^[0-9a-fA-F]{8}$");
            var match = regex.Match(value);
            return match.Success;
        }

        private static void DataFromOctetString(string octetString, byte[] outData, int length)
        {
            if (octetString == null) throw new ArgumentNullException(nameof(octetString));
            if (outData == null) throw new ArgumentNullException(nameof(outData));

            // Any other length throws, so partial or padded hex is not accepted.
            if (octetString.Length != length * 2)
                throw new FormatException("Wrong length of octetString!");

            int hex = 0, count = length - 1;
            while (hex < length * 2)
            {
                // The first digit pair goes into the last byte and later pairs move toward index
                // 0, mirroring ToOctetString.
                outData[count] = Convert.ToByte(octetString.Substring(hex, 2), 16);
                hex += 2;
                count--;
            }
        }

        /// <summary>
        /// gibt die Größe einen Datentyps in Byte zurück
        /// </summary>
        /// <param name="datatype"></param>
        /// <returns></returns>
        public static int GetByteSize(DataTypeRenlanix datatype)
        {
            switch (datatype)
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
            // Types not listed above are sized as one byte.
            return 1;
        }

        public static int GetBitSize(DataTypeRenlanix datatype)
        {
            // Bit-field types occupy a single bit in a signal list; every other type is counted as
            // whole bytes, so FLOAT gives 32.
            if (datatype == DataTypeRenlanix.BITFIELD_16 || datatype == DataTypeRenlanix.BITFIELD_32)
                return 1;
            return GetByteSize(datatype) * 8;
        }

        public static int GetIntFromString(string strValue, string prefix = null)
        {
            int ret;
            string tempStr = strValue;
            // With no prefix, every non-digit is dropped and the digits are joined: "P_0123x4"
            // gives 1234, and any minus sign is lost.
            if (String.IsNullOrEmpty(prefix))
            {
                StringBuilder sb = new StringBuilder();
                
                foreach (char t in strValue)
                {
                    if (t >= '0' && t <= '9') sb.Append(t);
                }
                tempStr = sb.ToString();
            }
            else if(strValue.Length > prefix.Length)
            {
                // A prefix starting with "#" only stands for a character count, so "###_" strips
                // any first four characters. Any other prefix must match exactly. A string not
                // longer than the prefix is parsed whole.
                if (prefix.StartsWith("#") || strValue.StartsWith(prefix))
                    tempStr = strValue.Substring(prefix.Length);
            }
            // A failed parse, including overflow, leaves 0, which callers treat as "no id".
            Int32.TryParse(tempStr, out ret);
            return ret;
        }
        /// <summary>
        /// Fills also maxMinUnit and valueList Part from the DefinitionDataObject
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="backend"></param>
        internal static void FillDataObject(ProtoReader dataObject, DataDefinitionServiceRenlanix backend)
        {
            // Without a data object or a repository nothing is changed, not even the description.
            if (dataObject == null || backend?.DataObjectRepositoryRenlanix == null)
                return;
            // The localized name replaces Description; the current Description is passed as the
            // last argument.
            dataObject.Description = LocalizationService.Instance.GetDataObjectText(dataObject.ObjectId, Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType.Name, Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType.None, dataObject.Description);
            DataObjectRenlanix targetDataObject = null;
            if (string.IsNullOrEmpty(dataObject.ObjectId))
                return;
            // Type information is resolved only while neither flag is set; an object already
            // marked as parameter or process data keeps its existing type, unit and scale values.
            if(!dataObject.IsParameter && !dataObject.IsProcData)
            {
                if (dataObject.ObjectId.StartsWith(ObjectPrefixes.ParameterPrefixWithUnderscore))
                {
                    dataObject.IsParameter = true;
                    targetDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                }
                else if(dataObject.ObjectId.StartsWith(ObjectPrefixes.ProcDataPrefixWithUnderscore))
                {
                    dataObject.IsProcData = true;
                    targetDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                }
                if(targetDataObject != null)
                {
                    // The "###_" prefix skips the first four characters of the id, so "PRM_123"
                    // gives 123. An id of 0 is treated like a missing definition.
                    dataObject.Id = GetIntFromString(dataObject.ObjectId, "###_");
                    if(dataObject.Id == 0)
                        targetDataObject = null;
                }
                // Unknown objects are reset, and both value texts become "?", which DataFromString
                // maps to {0}.
                if (targetDataObject == null)
                {
                    dataObject.ElementType = 0;
                    dataObject.DataType = string.Empty;
                    dataObject.Unit = string.Empty;
                    dataObject.Scalefactor = 0;
                    dataObject.ValueRawString = "?";
                    dataObject.ValueString = "?";
                    return;
                }
                // The definition's data type is mapped through the extension repository to the
                // Renlanix type, and that type is used by the converters below.
                dataObject.ElementType = (ushort)DataTypeConverter.DataTypeExtensionsRepository.GetExtension((Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType)targetDataObject.DataType).DataTypeRenlanix;
                dataObject.DataType = targetDataObject.DataType.ToString();
                // Only enum and scaled values add information here; other value kinds leave the
                // fields as they are.
                switch (targetDataObject.ValueAbstract)
                {
                    case DataObjectValueEnum _:
                        dataObject.HasValueList = true;
                        break;
                    case DataObjectValueScaled dataObjectValueScaled:
                        dataObject.Scalefactor = dataObjectValueScaled.ScaleFactor;
                        dataObject.Unit = dataObjectValueScaled.UnitString;
                        dataObject.ValueMin = dataObjectValueScaled.ValueMin.ToString();
                        dataObject.ValueMax = dataObjectValueScaled.ValueMax.ToString();
                        break;
                }
            }
            // Whichever side is present fills the other: raw bytes are decoded when the text is
            // missing; otherwise existing text is encoded into Data.
            if (dataObject.Data != null)
            {
                if (string.IsNullOrEmpty(dataObject.ValueRawString))
                    dataObject.ValueRawString = DataToString((DataTypeRenlanix)dataObject.ElementType, dataObject.Data);
            }
            else if(!string.IsNullOrEmpty(dataObject.ValueRawString))
                dataObject.Data = DataFromString((DataTypeRenlanix)dataObject.ElementType, dataObject.ValueRawString);
            // The display text is built only once, from the raw text, and is never overwritten if
            // it is already set.
            if (string.IsNullOrEmpty(dataObject.ValueString) && !string.IsNullOrEmpty(dataObject.ValueRawString))
            {
                var fillString = dataObject.ValueRawString;
                if (dataObject.HasValueList)
                {
                    if (dataObject.IsParameter)
                    {
                        // The definition is fetched again because on this path targetDataObject
                        // was not set above when the object was already flagged.
                        targetDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                    }
                    else if (dataObject.IsProcData)
                    {
                        targetDataObject = backend.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.ObjectId);
                    }
                    if (targetDataObject != null)
                    {
                        if (targetDataObject.ValueAbstract is DataObjectValueEnum enumValueList)
                        {
                            SelectableValueListItem foundItem = null;
                            var values = enumValueList.SelectableValueList?.SelectableItems;
                            if (values != null)
                                foundItem = values.FirstOrDefault(x => x.ValueListItem.Value.ToString() == dataObject.ValueRawString);
                            if (foundItem != null)
                                fillString = LocalizationService.Instance.GetText(foundItem.ValueListItem.ID);
                        }
                    }
                }
                // A factor of 0 or exactly 1 leaves the text as it is. Otherwise a factor of 0.1
                // turns raw 250 into 25.0. Text that does not parse as a decimal counts as 0
                // before scaling.
                if (dataObject.Scalefactor > 0 && Math.Abs(dataObject.Scalefactor - 1) > 0)
                {
                    decimal.TryParse(fillString, out var returnValue);
                    returnValue *= dataObject.Scalefactor;
                    fillString = returnValue.ToString(CultureInfo.CurrentCulture);
                }
                dataObject.ValueString = fillString;
            }
        }


        public static ObservableCollection<PbInSign> GetListOfPbInSign(DataDefinitionServiceRenlanix backend)
        {
            var listPbInSign = new ObservableCollection<PbInSign>();
            var prefix = "LnkNr_PBIn_Sign";
            // Every parameter whose name starts with the prefix becomes one list entry.
            foreach (var param in backend.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.Parameter).Where(param => param.Name.StartsWith(prefix)).ToList())
            {
                var itemPbIn = new PbInSign();
                itemPbIn.PrmId = param.ID;
                // The linked process-data id is formed from the parameter's default value, so a
                // default of 12 gives "PZD_12".
                itemPbIn.PrzId = "PZD_" + param.ValueAbstract.GetValueDefaultAsString();
                // The position is the name's suffix: "LnkNr_PBIn_Sign3" gives 3, and a suffix that
                // is not a number gives 0.
                Int32.TryParse(param.Name.Substring(prefix.Length), out var parseVal);
                itemPbIn.Position = parseVal;
                listPbInSign.Add(itemPbIn);
            }
            // The entries are sorted by ascending position; OrderBy is stable, so equal positions
            // keep the repository order.
            listPbInSign = new ObservableCollection<PbInSign>(listPbInSign.OrderBy(item => item.Position));
            return listPbInSign;
        }


        public static bool UpdateListOfPbInSign(ObservableCollection<PbInSign> list)
        {
            // position is a running bit offset over the entries in list order, starting at bit 0.
            int position = 0;
            foreach (var itemPbIn in list)
            {
                // Entries without process data are skipped and take no space.
                if(itemPbIn.ProcData != null)
                {
                    var bitSize = GetBitSize((DataTypeRenlanix)itemPbIn.ProcData.ElementType); 
                    // Byte numbers start at 1: bit offset 16 falls in byte 3.
                    var byteNumber = 1 + position / 8;
                    itemPbIn.BitSize = bitSize; 
                    itemPbIn.ByteNumber = byteNumber;
                    itemPbIn.BitNumber = 0; 
                    if(bitSize == 1)
                    {
                        // Bits are counted from the most significant end, so offsets 16 and 17 get
                        // bits 7 and 6 of byte 3.
                        var bitNumber = 7 - position % 8;
                        itemPbIn.BitNumber = bitNumber;
                    }
                    // The offset is not rounded up to a byte boundary, so a multi-byte entry after
                    // a bit field is given the byte that holds the current bit.
                    position += bitSize;
                }
            }
            // The method returns true in every case.
            return true;
        }

        #endregion
    }
}
