namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests
{
    /// <summary>
    /// Represents a request to validate a user level with a validation code.
    /// </summary>
    public class RequestValidateUserLevel : Request
    {
        /// <summary>
        /// Validation code.
        /// </summary>
        public uint ValidationCode { get; set; }

        /// <summary>
        /// User level to validate.
        /// </summary>
        public byte UserLevel { get; set; }

        public RequestValidateUserLevel()
        {
        }

        public RequestValidateUserLevel(uint validationCode, byte userLevel)
        {
            ValidationCode = validationCode;
            UserLevel = userLevel;
        }
    }
}
