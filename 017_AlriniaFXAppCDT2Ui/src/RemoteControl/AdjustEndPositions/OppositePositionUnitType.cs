/*
 * Unit for the opposite position. Undefined is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    public enum OppositePositionUnitType
    {
        Undefined,
        Revolutions,
        Degrees
    }
}
