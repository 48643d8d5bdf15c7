namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to validate a parameter (or a function) with a validation code.
    /// </summary>
    public class RequestValidateParameter : Request
    {
        /// <summary>
        /// Validation code.
        /// </summary>
        public uint ValidationCode { get; set; }

        /// <summary>
        /// Parameter (or function) id.
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Parameter value to validate, may be null.
        /// </summary>
        public byte[] ValueBytes { get; set; }

        /// <summary>
        /// True when a function is validated instead of a parameter.
        /// </summary>
        public bool IsFunction { get; set; }

        public RequestValidateParameter()
        {
        }

        public RequestValidateParameter(uint validationCode, uint id, byte[] valueBytes)
        {
            ValidationCode = validationCode;
            Id = id;
            ValueBytes = valueBytes;
        }
    }
}
