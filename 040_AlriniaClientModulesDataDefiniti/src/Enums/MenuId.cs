// ReSharper disable InconsistentNaming

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

/// <summary>
/// No member is 0, so default(MenuId) is an unnamed value. The number inside each name equals its
/// value.
/// </summary>
public enum MenuId
{
    DIS_22_DiagnosticsMenuItem = 22,
    DIS_88_TrippingTorqueClose = 88,
    DIS_89_TrippingTorqueOpen = 89,
    DIS_546_CharacteristicsMenuItem = 546,
    DIS_592_DeviceStatusMenuItem = 592,
    DIS_1231_AssetManagementMenuItem = 1231,
    DIS_1963_MPVHomePortMenuItem = 1963,
    DIS_2934_SetTorqueZeroPointMenuItem = 2934,
    DIS_4004_ValveVersion = 4004,
    /// <summary>
    /// It is declared last, but its value stays 12, because enum values do not depend on
    /// declaration order.
    /// </summary>
    DIS_12_ShutdownMenuItem = 12
}
