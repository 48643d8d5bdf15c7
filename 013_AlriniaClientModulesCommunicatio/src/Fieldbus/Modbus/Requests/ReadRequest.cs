namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests
{
    /// <summary>
    /// Reads Quantity registers from StartAddress.
    /// </summary>
    public class ReadRequest : Request
    {
        public ushort Quantity { get; }

        public ReadRequest(byte slaveId, FunctionCode functionCode, ushort startAddress, ushort quantity)
            : base(slaveId, functionCode, startAddress)
        {
            Quantity = quantity;
        }
    }
}
