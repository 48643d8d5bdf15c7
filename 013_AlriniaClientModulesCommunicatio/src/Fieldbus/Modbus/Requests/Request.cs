using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Requests;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests
{
    /// <summary>
    /// A Modbus request to one slave, starting at one register address.
    /// </summary>
    public abstract class Request : RequestBase, ICommunicationRequest
    {
        public byte SlaveId { get; }
        public FunctionCode FunctionCode { get; }
        public ushort StartAddress { get; }

        protected Request(byte slaveId, FunctionCode functionCode, ushort startAddress)
        {
            SlaveId = slaveId;
            FunctionCode = functionCode;
            StartAddress = startAddress;
        }
    }
}
