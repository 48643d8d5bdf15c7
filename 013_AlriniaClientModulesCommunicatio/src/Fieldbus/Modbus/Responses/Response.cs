using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus.Responses
{
    /// <summary>
    /// A Modbus reply. Error is set for an exception reply (function code with bit 7 set) or a
    /// frame whose CRC does not match; ExceptionCode holds the slave's exception code.
    /// </summary>
    public abstract class Response : ResponseBase
    {
        protected Response(byte slaveId, FunctionCode functionCode, bool error, byte exceptionCode = 0)
        {
            SlaveId = slaveId;
            FunctionCode = functionCode;
            Error = error;
            ExceptionCode = exceptionCode;
        }

        public byte SlaveId { get; }
        public FunctionCode FunctionCode { get; }
        public bool Error { get; }
        public byte ExceptionCode { get; }
    }
}
