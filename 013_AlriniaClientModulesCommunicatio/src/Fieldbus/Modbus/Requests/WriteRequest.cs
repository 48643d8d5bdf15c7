namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Requests
{
    /// <summary>
    /// Writes Value to the registers from StartAddress on; an odd byte count is padded with one
    /// zero byte to whole 16-bit registers.
    /// </summary>
    public class WriteRequest : Request
    {
        public byte[] Value { get; }

        public WriteRequest(byte slaveId, FunctionCode functionCode, ushort startAddress, byte[] value)
            : base(slaveId, functionCode, startAddress)
        {
            Value = value;
        }
    }
}
