namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Models;

/// <summary>
/// The device user levels that an unlock code can open (mapped to the device's user level numbers
/// 5 to 8 by the enter-unlock-code dialog).
/// </summary>
public enum EUserLevelUnlockCode
{
    Service,
    ALRINIA,
    Steuerung,
    Konfiguration
}
