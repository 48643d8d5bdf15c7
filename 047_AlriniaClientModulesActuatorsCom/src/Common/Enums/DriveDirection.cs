/*
 * Enums for an actuator's drive direction and a valve's closing direction, each with Undefined as
 * zero.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Common.Enums
{
    public enum DriveDirection
    {
        Undefined,
        Open,
        Close
    }

    public enum ValveClosingDirections
    {
        Undefined,
        Right,
        Left
    }
}
