namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position
{
    /// <summary>
    /// Whether end positions may be set now, and if not, why. None means not yet known. The
    /// second names of a reason are the same values under the names other families use.
    /// </summary>
    public enum CanSetEndpoints
    {
        None,
        True,
        Cancel,
        FalseLowUserlevel,
        FalseLocked,
        FalseWrongDirectionOfRotation,
        FalseInputSwitchNotActive,
        Allowed = True,
        InsufficientRights = FalseLowUserlevel,
        EndpointSettingsLocked = FalseLocked,
        WrongRotationDirection = FalseWrongDirectionOfRotation
    }
}
