/*
 * Code-behind for the cloud manager window. After the first load it hides the minimize and
 * maximize buttons. Whenever a view model is attached, it sizes the window to its content only if
 * the snapshot list is short.
 */
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.Cloud.Manager.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.Manager.Views;

/// <summary>
/// Interaction logic for CloudManagerWindow.xaml
/// </summary>
public partial class CloudManagerWindow : CDT2WindowBase
{
    public CloudManagerWindow()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        Loaded -= OnLoaded;
        WindowHelper.HideMinimizeAndMaximizeButtons(this);
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (DataContext == null)
        {
            return;
        }
        
        CloudManagerViewModel viewModel = (CloudManagerViewModel) DataContext;
        // Checked only when DataContext changes, not when the list changes later. With 4 snapshots
        // the window shrinks to its content; with 5 or more it keeps a manual size.
        SizeToContent = viewModel.SnapshotResultList.Count < 5 ? SizeToContent.WidthAndHeight : SizeToContent.Manual;
    }
}
