/*
 * Which end position is selected. None is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    public enum EndPositionSelection
    {
        None,
        Close,
        Open
    }
}
