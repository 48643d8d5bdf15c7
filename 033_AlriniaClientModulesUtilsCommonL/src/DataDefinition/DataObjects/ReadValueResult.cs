using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects
{
    /// <summary>
    /// Outcome of a data object read: the error code plus the status and result bytes the device
    /// sent (null when the protocol has none). Subclasses carry the value read.
    /// </summary>
    public class ReadValueResult
    {
        public ReadValueResult(CommunicationError error, byte? statusByte = null, byte? resultByte = null)
        {
            Error      = error;
            StatusByte = statusByte;
            ResultByte = resultByte;
        }

        public CommunicationError Error { get; }

        public byte? StatusByte { get; }

        public byte? ResultByte { get; }
    }

    public class ReadValueResultByteArray : ReadValueResult
    {
        public ReadValueResultByteArray(byte[] value, CommunicationError error, byte? statusByte = null, byte? resultByte = null)
            : base(error, statusByte, resultByte)
        {
            Value = value;
        }

        public byte[] Value { get; }
    }

    public class ReadValueResultString : ReadValueResult
    {
        public ReadValueResultString(string value, CommunicationError error, byte? statusByte = null, byte? resultByte = null)
            : base(error, statusByte, resultByte)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
