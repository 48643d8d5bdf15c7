using System.Reactive.Linq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate
{
    /// <summary>
    /// The explicit values are fixed numbers, so reordering the members does not change them.
    /// </summary>
    public enum SelfHoldingMode
    {
        Off = 0,
        Open = 1,
        Close = 2,
        OpenClose = 3,
        DirectOpenClose = 4,

        // Renlanix names: no self-holding, self-holding in direction open, self-holding only after
        // a reset, and travel to the position and hold there.
        NoSelfHolding = Off,
        SelfHoldingOpen = Open,
        SelfHoldingAfterReset = 5,
        GoPositionAndHold = 6
    }
}
