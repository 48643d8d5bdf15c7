namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement
{
    /// <summary>
    /// Outcome of deleting a user account on the device.
    /// </summary>
    public enum DelUserResultType
    {
        Succeess,
        InsufficientRights,
        UserNotFound
    }
}
