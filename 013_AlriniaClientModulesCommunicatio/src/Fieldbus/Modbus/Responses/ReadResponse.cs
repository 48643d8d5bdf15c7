namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Responses
{
    public class ReadResponse : Response
    {
        /// <summary>
        /// The register bytes as sent by the slave (big-endian per register).
        /// </summary>
        public byte[] Value { get; }

        public ReadResponse(byte slaveId, byte[] value, bool error = false, byte exceptionCode = 0)
            : base(slaveId, FunctionCode.ReadHoldingRegisters, error, exceptionCode)
        {
            Value = value ?? new byte[0];
        }
    }
}
