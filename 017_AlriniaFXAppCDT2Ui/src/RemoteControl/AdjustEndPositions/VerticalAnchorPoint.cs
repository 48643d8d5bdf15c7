/*
 * Vertical anchor points: Top, Center and Bottom. Top is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    public enum VerticalAnchorPoint
    {
        Top,
        Center,
        Bottom
    }
}
