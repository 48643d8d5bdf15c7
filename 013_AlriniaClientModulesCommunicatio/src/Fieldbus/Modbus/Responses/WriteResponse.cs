namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Responses
{
    public class WriteResponse : Response
    {
        public ushort StartAddress { get; }
        public ushort Quantity { get; }

        public WriteResponse(byte slaveId, ushort startAddress, ushort quantity, bool error = false, byte exceptionCode = 0)
            : base(slaveId, FunctionCode.WriteMultipleRegisters, error, exceptionCode)
        {
            StartAddress = startAddress;
            Quantity = quantity;
        }
    }
}
