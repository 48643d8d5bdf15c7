namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    /// <summary>
    /// Result of a login: accepted, or the device asks for a dynamic code (Code, to be shown to
    /// the user), or rejected.
    /// </summary>
    public class LoginResponse
    {
        public LoginResponse(bool success, bool dynamicCodeRequired = false, string code = null)
        {
            Success = success;
            DynamicCodeRequired = dynamicCodeRequired;
            Code = code;
        }

        public bool Success { get; }

        public bool DynamicCodeRequired { get; }

        public string Code { get; }
    }
}
