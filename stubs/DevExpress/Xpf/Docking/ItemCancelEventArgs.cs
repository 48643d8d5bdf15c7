// Stand-in for DevExpress.Xpf.Docking.Base: the cancellable event data of a dock item.
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Xpf.Docking.Base
{
    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(FrameworkElement item)
        {
            Item = item;
        }

        /// <summary>The dock item (panel or group) the event is about.</summary>
        public FrameworkElement Item { get; }
    }

    public delegate void DockItemCancelEventHandler(object sender, ItemCancelEventArgs e);
}
