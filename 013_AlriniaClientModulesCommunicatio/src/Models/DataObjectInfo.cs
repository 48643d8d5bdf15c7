/*
 * Models a data object addressed by an identifier made of a three-letter type code, an underscore
 * and a number, such as "PRM_12", and keeps that string in step with its parts. Setting Identifier
 * parses out the number and type string, while setting IdNumber or IdType rebuilds the identifier.
 * Static helpers convert between the enum, the three-letter codes and identifiers: unknown types
 * become the parameter code, or Invalid in CreateIdType. Value, Result and Status are plain
 * payload fields.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models
{
    public class DataObjectInfo : IDataObjectInfo
    {
        private const int TYPE_LENGTH = 3;

        private string _identifier;
        private int _idNumber;
        private DataObjectIdType _idType;
        private string _idTypeString;

        public const string ParameterType = "PRM";
        public const string ProcessDataType = "PZD";
        public const string ChannelType = "CHN";

        public virtual string Identifier
        {
            get => _identifier;
            set
            {
                // Parses but leaves _idType alone: "PZD_7" gives number 7 and type string "PZD",
                // while IdType keeps its old value. "PRM12" gives type "PRM" and number 0, and so
                // does "PRM_x", because TryParse writes 0 when it fails.
                _identifier = value;
                _idNumber = 0;
                _idTypeString = string.Empty;

                if (!string.IsNullOrEmpty(value))
                {
                    if (value.Length > (TYPE_LENGTH + 1))
                    {
                        if (value[TYPE_LENGTH] == '_')
                        {
                            int.TryParse(value.Substring(TYPE_LENGTH + 1), out _idNumber);
                        }
                    }

                    if (value.Length >= TYPE_LENGTH)
                    {
                        _idTypeString = value.Substring(0, TYPE_LENGTH);
                    }
                }
            }
        }

        public int IdNumber
        {
            get => _idNumber;
            set
            {
                _idNumber = value;
                // Rebuilds the identifier from the current type string: with "PZD" and 5 it
                // becomes "PZD_5".
                _identifier = _idTypeString + "_" + IdNumber;
            }
        }

        public DataObjectIdType IdType
        {
            get => _idType;
            set
            {
                _idType = value;
                // The number is kept, so with type Channel and number 3 the identifier becomes
                // "CHN_3".
                _idTypeString = CreateIdTypeString(value);
                _identifier = _idTypeString + "_" + IdNumber;
            }
        }

        public byte[] Value { get; set; }

        public byte Result { get; set; }

        public byte Status { get; set; }

        public DataObjectInfo(string identifier)
        {
            Identifier = identifier;
        }

        public DataObjectInfo(string idType, int idNumber)
        {
            // Taken as given, with no check against the known codes, and _idType keeps its
            // default.
            _idTypeString = idType;
            IdNumber = idNumber;
        }

        public DataObjectInfo(DataObjectIdType idType, int idNumber, byte[] value, byte result, byte status)
        {
            // The Identifier setter fills the number and type string, and _idType is assigned
            // directly because that setter does not set it.
            Identifier = CreateIdentifier(idType, idNumber);
            _idType = idType;
            Value = value;
            Result = result;
            Status = status;
        }

        public static string CreateIdentifier(DataObjectIdType idType, int idNumber)
        {
            return CreateIdTypeString(idType) + "_" + idNumber;
        }

        public static string ChangeIdentifier(string oldIdentifier, DataObjectIdType newIdType)
        {
            return CreateIdentifier(newIdType, GetIdNumber(oldIdentifier));
        }

        /// <summary>
        /// Takes a bare number ("42" gives 42) or a prefixed one ("CHN_42" gives 42, with the first
        /// four characters skipped whatever they are); anything else gives 0.
        /// </summary>
        public static int GetIdNumber(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
            {
                return 0;
            }

            var idNumber = 0;

            if (char.IsDigit(identifier[0]))
            {
                int.TryParse(identifier, out idNumber);
            }
            else if (identifier.Length > (TYPE_LENGTH + 1))
            {
                int.TryParse(identifier.Substring(TYPE_LENGTH + 1), out idNumber);
            }

            return idNumber;
        }

        public static DataObjectIdType CreateIdType(string idType)
        {
            // Only the first three characters are compared, case-sensitive and ordinal, so "PZD_3"
            // maps to ProcessData and "pzd" to Invalid.
            if (string.IsNullOrEmpty(idType) || (idType.Length < TYPE_LENGTH))
            {
                return DataObjectIdType.Invalid;
            }

            var type = idType.Substring(0, TYPE_LENGTH);

            if (type.Equals(ParameterType))
            {
                return DataObjectIdType.Parameter;
            }

            if (type.Equals(ProcessDataType))
            {
                return DataObjectIdType.ProcessData;
            }

            if (type.Equals(ChannelType))
            {
                return DataObjectIdType.Channel;
            }

            return DataObjectIdType.Invalid;
        }

        public static string CreateIdTypeString(DataObjectIdType idType)
        {
            // Invalid and unknown values fall through to the parameter code, so the identifiers
            // built from this always carry one of the three codes.
            switch (idType)
            {
                case DataObjectIdType.ProcessData:
                    return ProcessDataType;
                case DataObjectIdType.Channel:
                    return ChannelType;
                case DataObjectIdType.Parameter:
                default:
                    return ParameterType;
            }
        }

        public static string CreateIdTypeString(string dataObjectid)
        {
            // Unlike CreateIdType, short or unknown input falls back to the parameter code instead
            // of Invalid.
            if (string.IsNullOrEmpty(dataObjectid) || (dataObjectid.Length < TYPE_LENGTH))
            {
                return ParameterType;
            }

            var type = dataObjectid.Substring(0, TYPE_LENGTH);

            if (type.Equals(ProcessDataType))
            {
                return ProcessDataType;
            }

            if (type.Equals(ChannelType))
            {
                return ChannelType;
            }

            return ParameterType;
        }
    }
}
