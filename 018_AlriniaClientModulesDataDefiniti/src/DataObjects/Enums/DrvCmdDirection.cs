/*
 * Direction choices for DrvCmd, numbered 0 for Auto through 2 for CounterClockWise.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    public enum DrvCmdDirection
    {
        Auto = 0,
        ClockWise = 1,
        CounterClockWise = 2
    }
}
