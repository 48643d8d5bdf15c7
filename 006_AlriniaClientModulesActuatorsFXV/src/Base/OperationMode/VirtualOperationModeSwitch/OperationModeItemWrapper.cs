using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OperationMode.VirtualOperationModeSwitch
{
    /// <summary>
    /// One selectable operation mode in the switch dialog: the device's item with its localized text.
    /// </summary>
    public class OperationModeItemWrapper
    {
        public OperationModeItemWrapper(OperationModeItem item)
        {
            Item = item;
        }

        public OperationModeItem Item { get; }

        public uint? Value => Item.Value;

        public string TextId => Item.TextId;

        public string Text => Item.Text;

        public override string ToString()
        {
            return Text;
        }
    }
}
