/*
 * Describes protocol services and the values they carry. A ServiceIdContext pairs a service
 * identifier with the positions of the result and status fields in a reply and the values expected
 * there, plus an optional object type and object id position. It also uses the identifier's high
 * byte to decide whether the service works on data objects. ReqVal describes one expected value,
 * either typed with a length from its converter or marked by a special code with zero length.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public class ServiceIdContext
    {
        public RenlanixProtocol.ServiceIdent Id { get; private set; }
        public byte[] Header { get; private set; }
        public byte[] Data { get; private set; }
        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType ObjectType { get; private set; }

        public int ObjectIdIndex { get; private set; }
        public int ResultIndex { get;  set; }
        public int ResultOk { get; private set; }
        public int StatusIndex { get;private set; }
        public int StatusOk { get; private set; }
        public bool IsDataObjectService { get; private set; }
        /// <summary>
        /// A reply is expected only while ResultIndex is zero or more. ResultIndex has a public
        /// setter, so setting it negative later marks the service as having no reply.
        /// </summary>
        public bool HasResponse => ResultIndex >= 0;
        public ReqVal[] Values { get; private set; }
        public byte[] ProtobufByteArray { get; private set; }
        public Action<Google.Protobuf.IMessage> ProtobufMessage { get; private set; }
        public Action<IRenlanixProtocol> CreateResponseValue { get; private set; }

        public ServiceIdContext(RenlanixProtocol.ServiceIdent serviceId, int resultIndex, int resultOk, int statusIndex = 0, int statusOk = 0x80, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType objType = 0, int objIdIndex = 0, params ReqVal[] values)
        {
            
            Init(serviceId,resultIndex,resultOk,statusIndex, statusOk, objType, objIdIndex, values);

        }
        /// <summary>
        /// Same as the first constructor, but with no object type and an object id index of 0.
        /// </summary>
        public ServiceIdContext(RenlanixProtocol.ServiceIdent serviceId, int resultIndex, int resultOk, int statusIndex = 0, int statusOk = 0x80, params ReqVal[] values)
        {
            Init(serviceId, resultIndex, resultOk, statusIndex, statusOk, 0, 0, values);
        }

        private void Init(RenlanixProtocol.ServiceIdent serviceId, int resultIndex = 0, int resultOk = 0, int statusIndex = 0, int statusOk = 0x80, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType objType = 0, int objIdIndex =0,  params ReqVal[] values)
        {
            Id = serviceId;
            ResultIndex = resultIndex;
            ResultOk = resultOk;
            StatusIndex = statusIndex;
            StatusOk = statusOk;
            ObjectType = objType;
            // Negative object id positions are clamped to 0, so -1 becomes 0.
            ObjectIdIndex = objIdIndex>=0?objIdIndex:0;
            Values = values;
            
            // Example: an identifier of 0x0305 gives a high byte of 0x03 and counts as a data
            // object service, while 0x0B00 gives 0x0B and does not. Together the two assignments
            // accept high bytes 0x01 through 0x0A.
            var hightByte = (((ushort)serviceId) >> 8) & 0xFF;
            IsDataObjectService = hightByte == 0x01 || hightByte == 0x02 || hightByte == 0x03 || hightByte == 0x08 ||
                                  hightByte == 0x09 || hightByte == 0x0A;
            IsDataObjectService = IsDataObjectService || hightByte == 0x04 || hightByte == 0x05 ||
                                  hightByte == 0x06 || hightByte == 0x07;

        }
    }
    
    public struct ReqVal
    {
        public byte Index;
        public int Length;
        public DataDefinition.Renlanix.Enums.DataObject.DataType Type;
        public int SpecialType;

        public ReqVal(DataDefinition.Renlanix.Enums.DataObject.DataType type, byte index)
        {
            Index = index;
            Type = type;
            // The length is the protocol size of the type's converter; the protocol's own names
            // (Int8, UInt16, ...) have no definition type to map, but a converter of their size.
            Length = (int)(DataTypeConverter.DataTypeExtensionsRepository.GetExtension(type)?.ProtocolSize ?? 0);
            SpecialType = 0;
        }

        /// <summary>
        /// Builds a value marked only by a special code; Type is the enum default and Length is 0.
        /// </summary>
        public ReqVal(int specialType, byte index)
        {
            Index = index;
            Type = default(DataDefinition.Renlanix.Enums.DataObject.DataType);
            Length = 0;
            SpecialType = specialType;
        }
    }//struct


}
