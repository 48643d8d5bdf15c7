/*
 * Nominal speed options. The stored values 0 to 3 are not in speed order, so use the NominalSpeed
 * attribute to get the figure: for example, the member for 63 has the value 3.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Enumeration for the NominalSpeed
    /// </summary>
    public enum NominalSpeed
    {
        [NominalSpeed(45)]
        RotationsPerMinute45 = 0,
        [NominalSpeed(90)]
        RotationsPerMinute90 = 1,
        [NominalSpeed(180)]
        RotationsPerMinute180 = 2,
        [NominalSpeed(63)]
        RotationsPerMinute63 = 3,
    }
}
