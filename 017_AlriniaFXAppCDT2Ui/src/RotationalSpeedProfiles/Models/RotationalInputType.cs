/*
 * How a rotational value is entered: as a speed, an operating time or a percentage.
 */
namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models
{
    public enum RotationalInputType
    {
        Undefined = 0,
        Speed = 1,
        OperatingTime = 2,
        Percent = 3
    }
}
