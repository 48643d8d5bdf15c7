/*
 * Code-behind for a control that exposes a LayoutSource dependency property, opens each loaded
 * layout panel's bound view model, and lets a document's bound DocumentContentPanel refuse to
 * close.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center
{
    public partial class CenterControl
    {
        /// <summary>
        /// Defaults to null and has no change callback, so setting it only stores the value for
        /// bindings.
        /// </summary>
        public static readonly DependencyProperty LayoutSourceProperty = DependencyProperty.Register("LayoutSource", typeof(object), typeof(CenterControl), new PropertyMetadata(null));

        public object LayoutSource
        {
            get { return GetValue(LayoutSourceProperty); }
            set { SetValue(LayoutSourceProperty, value); }
        }

        public CenterControl()
        {
            InitializeComponent();
        }

        private void LayoutPanel_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The direct casts throw if the sender is not a FrameworkElement or its data context
            // is not a Panel.
            Panel panel = (Panel)((FrameworkElement)sender).DataContext;

            panel.IsOpen = true;
        }

        private void DockLayoutManagerSub_OnDockItemClosing(object sender, ItemCancelEventArgs e)
        {
            DockLayoutManager manager = sender as DockLayoutManager;

            if (manager != null)
            {
                DocumentPanel documentPanel = e.Item as DocumentPanel;

                if (documentPanel != null)
                {
                    DocumentContentPanel contentPanel = documentPanel.DataContext as DocumentContentPanel;

                    if (contentPanel != null)
                    {
                        // Closing is cancelled when CanClose returns false; items that are not
                        // DocumentPanels, or lack a DocumentContentPanel data context, close
                        // unchecked.
                        e.Cancel = !contentPanel.CanClose();
                    }
                }
            }
        }
    }
}
