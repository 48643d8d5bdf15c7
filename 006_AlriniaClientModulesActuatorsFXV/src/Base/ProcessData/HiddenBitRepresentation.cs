namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// A bit slot without meaning: it keeps the other bits at their places and is not shown.
    /// </summary>
    public class HiddenBitRepresentation : BitRepresentationBase
    {
        public override string Text => string.Empty;

        public override bool IsVisible => false;
    }
}
