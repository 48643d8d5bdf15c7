// Stand-in for DevExpress.Xpf.Docking.Base: event data when a group's selected dock item changes.
using System;
using System.Windows;

namespace DevExpress.Xpf.Docking.Base
{
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(FrameworkElement item, FrameworkElement oldItem)
        {
            Item = item;
            OldItem = oldItem;
        }

        /// <summary>The newly selected dock item.</summary>
        public FrameworkElement Item { get; }

        /// <summary>The dock item selected before.</summary>
        public FrameworkElement OldItem { get; }
    }
}
