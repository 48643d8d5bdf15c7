using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Common.DockLayout
{
    /// <summary>
    /// A panel that holds child panels (a device tab or the main layout). Opening a panel adds it to
    /// Children and sets its Parent; a child that closes is removed again.
    /// </summary>
    public abstract class PanelViewModelCollection : PanelViewModel
    {
        public event EventHandler<PanelViewModel> ChildOpened;
        public event EventHandler<PanelViewModel> ChildClosed;

        public ObservableCollection<PanelViewModel> Children { get; } = new ObservableCollection<PanelViewModel>();

        /// <summary>
        /// Adds the panel (once) and opens it. switchToPanel or isActive make it the active panel.
        /// With ignorePermission the panel is kept in the layout but stays hidden, for panels the
        /// user may not see but that must still exist. Returns false when the panel is null or is
        /// open in another collection.
        /// </summary>
        public bool OpenPanel(PanelViewModel panel, bool switchToPanel = false, bool isActive = false, bool ignorePermission = false)
        {
            if (panel == null)
            {
                return false;
            }

            if (panel.Parent != null && !ReferenceEquals(panel.Parent, this) && !panel.IsClosed)
            {
                return false;
            }

            if (!Children.Contains(panel))
            {
                panel.Parent = this;
                panel.Closed += OnChildClosed;
                Children.Add(panel);
            }

            panel.IsClosed = false;
            panel.IsHidden = ignorePermission;

            if (!ignorePermission && (switchToPanel || isActive))
            {
                foreach (var child in Children.Where(x => !ReferenceEquals(x, panel)))
                {
                    child.IsActive = false;
                }
                panel.IsActive = true;
            }

            ChildOpened?.Invoke(this, panel);
            return true;
        }

        private void OnChildClosed(object sender, EventArgs e)
        {
            var panel = (PanelViewModel)sender;
            panel.Closed -= OnChildClosed;
            Children.Remove(panel);
            if (ReferenceEquals(panel.Parent, this))
            {
                panel.Parent = null;
            }
            ChildClosed?.Invoke(this, panel);
        }

        /// <summary>
        /// Closing the collection closes and disposes every child panel still open in it.
        /// </summary>
        protected override void OnDispose()
        {
            foreach (var child in Children.ToList())
            {
                child.IsClosed = true;
                child.Dispose();
            }
            base.OnDispose();
        }
    }
}
