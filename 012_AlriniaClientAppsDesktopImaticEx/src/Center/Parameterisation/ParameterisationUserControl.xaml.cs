/*
 * Shows a modal print preview whenever the bound parameterisation view model raises
 * ShowPrintPreview, printing the tree list view reached through CompareMenusUserControl.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Print;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    /// <summary>
    /// Interactions logic for ParameterisationUserControl.xaml
    /// </summary>
    public partial class ParameterisationUserControl : UserControl
    {
        public ParameterisationUserControl()
        {
            InitializeComponent();
            // Subscribes each time a non-null DataContext is set, and the cast throws if the
            // context is not a ParameterisationViewModel.
            DataContextChanged += (sender, args) =>
            {
                if (DataContext != null)
                {
                    ((ParameterisationViewModel)DataContext).ShowPrintPreview += OnShowPrintPreview;
                }
            };
        }

        private void OnShowPrintPreview(object sender, PrintPreviewContext e)
        {
            // Pairs the event's preview context with the tree list view as the printable control.
            WindowHelper.ShowWindowModal(MainViewModelBase.MainView, new PrintPreviewWindow(), new PrintPreviewViewModelPrintableControl(e, CompareMenusUserControl.MenuUserControl.ContentGridUserControl.TreeListView));
        }
    }
}
