using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Interpreter
{
    /// <summary>
    /// Describes how the reply of one V1 service is read: frame positions of the result byte,
    /// status byte and object id (0 = not read, a negative status index counts back from the
    /// end), the expected result and status, and the values to cut from the reply.
    /// </summary>
    public class ServiceIdContext
    {
        public ServiceIdent Id { get; private set; }
        public int ResultIndex { get; private set; }
        public int ResultOk { get; private set; }
        public int StatusIndex { get; private set; }
        public int StatusOk { get; private set; }
        public DataObjectIdType ObjectType { get; private set; }
        public int ObjectIdIndex { get; private set; }
        public ReqVal[] Values { get; private set; }

        public ServiceIdContext(ServiceIdent serviceId, int resultIndex, int resultOk, int statusIndex, int statusOk,
            DataObjectIdType objType, int objIdIndex, params ReqVal[] values)
        {
            Id = serviceId;
            ResultIndex = resultIndex;
            ResultOk = resultOk;
            StatusIndex = statusIndex;
            StatusOk = statusOk;
            ObjectType = objType;
            ObjectIdIndex = objIdIndex >= 0 ? objIdIndex : 0;
            Values = values;
        }

        public ServiceIdContext(ServiceIdent serviceId, int resultIndex, int resultOk, int statusIndex = 0, int statusOk = 0x80,
            params ReqVal[] values)
            : this(serviceId, resultIndex, resultOk, statusIndex, statusOk, DataObjectIdType.Undefined, 0, values)
        {
        }
    }

    /// <summary>
    /// One value of a reply: its frame position plus either a typed length or a special type
    /// (whose Type is None and Length 0).
    /// </summary>
    public struct ReqVal
    {
        public byte Index;
        public int Length;
        public ProtocolDataType Type;
        public int SpecialType;

        public ReqVal(ProtocolDataType type, byte index)
        {
            Index = index;
            Type = type;
            Length = type.GetSize();
            SpecialType = 0;
        }

        public ReqVal(int specialType, byte index)
        {
            Index = index;
            Type = ProtocolDataType.None;
            Length = 0;
            SpecialType = specialType;
        }
    }

    /// <summary>
    /// Wire data types of V1 reply values (little-endian).
    /// </summary>
    public enum ProtocolDataType
    {
        None = 0,
        U8,
        U16,
        U32
    }

    public static class ProtocolDataTypeExtension
    {
        /// <summary>
        /// Byte size of the type; None has no fixed size.
        /// </summary>
        public static int GetSize(this ProtocolDataType type)
        {
            switch (type)
            {
                case ProtocolDataType.U8: return 1;
                case ProtocolDataType.U16: return 2;
                case ProtocolDataType.U32: return 4;
                default: return 0;
            }
        }
    }
}
