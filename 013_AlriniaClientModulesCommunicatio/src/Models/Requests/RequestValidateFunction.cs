namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to validate a function with a validation code.
    /// </summary>
    public class RequestValidateFunction : Request
    {
        /// <summary>
        /// Validation code.
        /// </summary>
        public uint ValidationCode { get; set; }

        /// <summary>
        /// Function id.
        /// </summary>
        public uint Id { get; set; }

        public RequestValidateFunction()
        {
        }

        public RequestValidateFunction(uint validationCode, uint id)
        {
            ValidationCode = validationCode;
            Id = id;
        }
    }
}
