namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Enums
{
    /// <summary>
    /// Closing direction as the device reports it: 0 clockwise, 1 counterclockwise.
    /// </summary>
    public enum Rotation
    {
        Clockwise = 0,
        CounterClockwise = 1
    }
}
