/*
 * Horizontal anchor points: Left, Center and Right. Left is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    public enum HorizontalAnchorPoint
    {
        Left,
        Center,
        Right
    }
}
