namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement
{
    /// <summary>
    /// Outcome of adding a user account on the device.
    /// </summary>
    public enum AddUserResultType
    {
        Success,
        InsufficientPasswordStrength,
        InsufficientRights,
        LevelOutOfRange,
        MaxUserAccountReached,
        UserNameNotCorrect
    }
}
