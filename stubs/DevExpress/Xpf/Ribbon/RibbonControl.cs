// Stand-in for DevExpress.Xpf.Ribbon: the ribbon, an items control whose context menu can be vetoed.
using System.ComponentModel;
using System.Windows.Controls;

namespace DevExpress.Xpf.Ribbon
{
    public class RibbonPopupMenuShowingEventArgs : CancelEventArgs
    {
    }

    public delegate void RibbonPopupMenuShowingEventHandler(object sender, RibbonPopupMenuShowingEventArgs e);

    public class RibbonControl : ItemsControl
    {
        /// <summary>Raised before the ribbon's context menu opens; setting Cancel keeps it closed.</summary>
        public event RibbonPopupMenuShowingEventHandler RibbonPopupMenuShowing;

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            var args = new RibbonPopupMenuShowingEventArgs();
            RibbonPopupMenuShowing?.Invoke(this, args);
            if (args.Cancel)
            {
                e.Handled = true;
                return;
            }
            base.OnContextMenuOpening(e);
        }

        /// <summary>Lays the ribbon's items out anew, so items merged in since are shown.</summary>
        public void RequestReMerge()
        {
            Items.Refresh();
            InvalidateMeasure();
        }
    }
}
