/*
 * Lists drive rotation directions, and each Description text is what the drive-command tooltip
 * shows after "Richtung:".
 */
using System.ComponentModel;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd
{
    public enum DrvCmdDirection
    {
        [Description("Undefined")]
        Undefined,
        [Description("Auto")]
        Auto,
        [Description("Uhrzeigersinn")]
        Clockwise,
        [Description("Gegenuhrzeigersinn")]
        CounterClockWise
    }
}
