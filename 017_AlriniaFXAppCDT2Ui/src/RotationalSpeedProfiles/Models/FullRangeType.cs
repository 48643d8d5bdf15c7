/*
 * Full-range direction, with explicit values. NONE is 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models
{
    public enum FullRangeType
    {
        NONE = 0,
        OPEN = 1,
        CLOSE = 2
    }
}
