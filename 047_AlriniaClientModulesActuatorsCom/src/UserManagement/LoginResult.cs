namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement
{
    /// <summary>
    /// Outcome of a login attempt. The families name their outcomes differently, so the same
    /// outcome may appear under more than one name (Success and Succeded).
    /// </summary>
    public enum LoginResultType
    {
        Success,
        Succeded,
        Failed,
        Invalid,
        WrongPassword,
        FailedIncorrectPassword,
        /// <summary>
        /// The device asks for a dynamic code, which the caller shows to the user.
        /// </summary>
        ShowCode,
        /// <summary>
        /// The level can only be entered at the device itself.
        /// </summary>
        LocalOnly,
        InternalError,
        UnknownError
    }

    public class LoginResult
    {
        public LoginResult(LoginResultType type)
        {
            Type = type;
        }

        public LoginResultType Type { get; }

        public bool IsSuccess => Type == LoginResultType.Success || Type == LoginResultType.Succeded;
    }

    /// <summary>
    /// Login result carrying the dynamic code the device sent.
    /// </summary>
    public class LoginResultDynamicCode : LoginResult
    {
        public LoginResultDynamicCode(LoginResultType type, string code) : base(type)
        {
            Code = code;
        }

        public string Code { get; }
    }
}
