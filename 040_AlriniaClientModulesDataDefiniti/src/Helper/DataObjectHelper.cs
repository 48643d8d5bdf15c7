/*
 * Builds and parses data object identifiers made of a three-letter type prefix, an underscore and
 * a number, e.g. Parameter and 42 give "PRM_42". The enum extensions and the PRM, PZD and CHN
 * helpers all lead into the string-based GetIdentifier switch, while the DIS helpers format menu
 * ids directly. Parse reverses the scheme into an IdentifierSplit, and GetParametertId and
 * GetDataObjectId build on it.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public static class DataObjectHelper
    {
        /// <summary>
        /// Each of these four extensions casts the enum's numeric value to uint and passes it to
        /// the matching prefix helper, so that value becomes the suffix.
        /// </summary>
        public static String GetIdentifier(this ParameterId parameterId)
        {
            return DataObjectHelper.GetPRMIdentifier((uint)parameterId);
        }
        public static String GetIdentifier(this ProcDataId procDataId)
        {
            return DataObjectHelper.GetPZDIdentifier((uint)procDataId);
        }
        public static String GetIdentifier(this ChannelId channelId)
        {
            return DataObjectHelper.GetCHNIdentifier((uint)channelId);
        }
        public static String GetIdentifier(this MenuId menuId)
        {
            return DataObjectHelper.GetDISIdentifier((uint)menuId);
        }
        public static String GetPRMIdentifier(Int32 objectId)
        {
            return DataObjectType.Parameter.GetIdentifier((uint)objectId);
        }

        public static String GetPZDIdentifier(Int32 objectId)
        {
            return DataObjectType.ProcData.GetIdentifier((uint)objectId);
        }

        public static String GetCHNIdentifier(Int32 objectId)
        {
            return DataObjectType.Channel.GetIdentifier((uint)objectId);
        }

        /// <summary>
        /// Unlike the other Int32 overloads, this one does not cast, so -1 formats as "DIS_-1".
        /// </summary>
        public static String GetDISIdentifier(Int32 objectId)
        {
            return String.Format("{0}{1}", ObjectPrefixes.MenuItemPrefixWithUnderscore, objectId);
        }

        public static String GetPRMIdentifier(uint objectId)
        {
            return DataObjectType.Parameter.GetIdentifier(objectId);
        }

        public static String GetPZDIdentifier(uint objectId)
        {
            return DataObjectType.ProcData.GetIdentifier(objectId);
        }

        public static String GetCHNIdentifier(uint objectId)
        {
            return DataObjectType.Channel.GetIdentifier(objectId);
        }

        public static String GetDISIdentifier(uint objectId)
        {
            return String.Format("{0}{1}", ObjectPrefixes.MenuItemPrefixWithUnderscore, objectId);
        }

        public static String GetIdentifier(this DataObjectType dataObjectType, uint objectId)
        {
            return dataObjectType.GetIdentifier(objectId.ToString());
        }

        /// <summary>
        /// A negative int keeps its sign, so Parameter and -3 give "PRM_-3", which Parse cannot
        /// read back.
        /// </summary>
        public static String GetIdentifier(this DataObjectType dataObjectType, int objectId)
        {
            return dataObjectType.GetIdentifier(objectId.ToString());
        }

        public static String GetIdentifier(this DataObjectType dataObjectType, String objectId)
        {
            // Only Parameter, ProcData and Channel have a prefix here; any other DataObjectType
            // value throws ArgumentOutOfRangeException.
            switch (dataObjectType)
            {
                case DataObjectType.Parameter:
                    return ObjectPrefixes.ParameterPrefixWithUnderscore + objectId;
                case DataObjectType.ProcData:
                    return ObjectPrefixes.ProcDataPrefixWithUnderscore + objectId;
                case DataObjectType.Channel:
                    return ObjectPrefixes.ChannelPrefixWithUnderscore + objectId;
                default:
                    throw new ArgumentOutOfRangeException("dataObjectType", dataObjectType, null);
            }
        }

        public static DataObjectType GetDataObjectType(String identifier)
        {
            if (identifier == null)
            {
                throw new ArgumentNullException("identifier");
            }
            if (identifier.Length < 3)
            {
                throw new InvalidOperationException("Invalid Identifier Length: " + identifier);
            }
            // Only the first three characters are read and upper-cased, so "prm_x" yields
            // Parameter even though the rest is not a number.
            String dotType = identifier.Substring(0, 3).ToUpper();
            switch (dotType)
            {
                case "PRM":
                    return DataObjectType.Parameter;
                case "PZD":
                    return DataObjectType.ProcData;
                case "CHN":
                    return DataObjectType.Channel;
                default:
                    throw new InvalidOperationException("Invalid DataObjectType: '" + dotType + "'");
            }
        }

        /// <summary>
        ///     Parse identifier til ParameterId, ohne Rule
        /// </summary>
        public static ParameterId GetParametertId(String identifier)
        {
            // Parse returns null for input shorter than five characters or with a non-numeric id,
            // and that null is dereferenced here, which throws NullReferenceException.
            IdentifierSplit split = Parse(identifier);
            if (split.DataObjectType != DataObjectType.Parameter)
            {
                throw new InvalidOperationException("Invalid Identifier!");
            }
            // Rejects ids that parse but match no defined ParameterId member.
            if (!Enum.IsDefined(typeof(ParameterId), (Int32)split.DataObjectId))
            {
                throw new InvalidOperationException("Parameter not defined!");
            }

            return (ParameterId)split.DataObjectId;
        }

        public static ushort GetDataObjectId(this String identifier)
        {
            // Unreadable identifiers make Parse return null, so this also throws
            // NullReferenceException.
            return Parse(identifier).DataObjectId;
        }

        public static IdentifierSplit Parse(String identifier)
        {
            if (identifier == null)
            {
                return null;
            }
            // "PRM_1" is the shortest form, with prefix, separator and one digit; shorter input
            // returns null instead of throwing.
            if (identifier.Length < 5)
            {
                return null;
            }
            var typeText = identifier.Substring(0, 3).ToUpper();
            // The fourth character is treated as the separator and skipped without being checked,
            // so the id text starts at index 4.
            var idText = identifier.Substring(4);
            var res = new IdentifierSplit();
            switch (typeText)
            {
                case "PRM":
                    res.DataObjectType = DataObjectType.Parameter;
                    break;
                case "PZD":
                    res.DataObjectType = DataObjectType.ProcData;
                    break;
                case "CHN":
                    res.DataObjectType = DataObjectType.Channel;
                    break;
                // Unlike the other failures, an unknown prefix throws instead of returning null.
                default:
                    throw new InvalidOperationException("Invalid DataObjectType: '" + typeText + "'");
            }
            ushort id;
            // Non-digit text or a value above 65535, e.g. "PRM_70000", makes TryParse fail and
            // Parse return null.
            if (!ushort.TryParse(idText, out id))
            {
                return null;
            }
            res.DataObjectId = id;
            return res;
        }

        /// <summary>
        /// Extension form of the two-argument IdentifierSplit constructor, e.g.
        /// DataObjectType.Channel.Create(9) has the Identifier "CHN_9".
        /// </summary>
        public static IdentifierSplit Create(this DataObjectType dataObjectType, ushort dataObjectId)
        {
            return new IdentifierSplit(dataObjectType, dataObjectId);
        }

        /// <summary>
        /// Splits on every underscore but reads only the first two parts. "PRM_12" gives "PRM", 12
        /// and true. "MENU_STRUCT_3" sets prefix "MENU" but returns false because "STRUCT" is not a
        /// number. "PRM" returns false with an empty prefix and zero. A null objectId throws
        /// NullReferenceException.
        /// </summary>
        public static bool Split(String objectId, out String prefix, out int prefixNumber)
        {
            prefix = String.Empty;
            prefixNumber = 0;

            var elements = objectId.Split(new[] { '_' });
            if (elements.Length < 2)
            {
                return false;
            }

            prefix = elements[0];
            return int.TryParse(elements[1], out prefixNumber);
        }
    }
}
