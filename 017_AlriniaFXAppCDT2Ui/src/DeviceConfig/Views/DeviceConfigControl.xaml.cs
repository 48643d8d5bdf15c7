using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.MaintenanceInfo;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Printing;
using GalaSoft.MvvmLight.Messaging;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Messages;
using MenuItem = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems.MenuItem;
using Size = System.Windows.Size;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;

/// <summary>
///     Interaction logic for DeviceConfigControl.xaml
/// </summary>
public partial class DeviceConfigControl
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="DeviceConfigControl" /> class.
    /// </summary>
    public DeviceConfigControl()
    {
        InitializeComponent();

        // The handler detaches itself on unload so a reloaded control does not stack handlers.
        Unloaded += OnUnloaded;
        Loaded += OnLoaded;

        // Messenger registrations are undone in OnUnloaded and restored in OnLoaded; without that
        // the messenger would keep calling handlers on a control no longer shown.
        Messenger.Default.Register<ScrollIntoViewMessage>(this, HandleScrollIntoView);
        Messenger.Default.Register<ShowPrintPreviewDialogMessage>(this, HandleShowPrintPreviewDialogMessage);
    }

    /// <summary>
    ///     Called when [unloaded].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private void OnUnloaded(
        object sender,
        RoutedEventArgs e)
    {
        Unloaded -= OnUnloaded;

        Messenger.Default.Unregister<ScrollIntoViewMessage>(this, HandleScrollIntoView);
        Messenger.Default.Unregister<ShowPrintPreviewDialogMessage>(this, HandleShowPrintPreviewDialogMessage);
    }

    /// <summary>
    ///     Called when [loaded].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private void OnLoaded(
        object sender,
        RoutedEventArgs e)
    {
        Unloaded -= OnUnloaded;
        Unloaded += OnUnloaded;

        Messenger.Default.Unregister<ScrollIntoViewMessage>(this, HandleScrollIntoView);
        Messenger.Default.Unregister<ShowPrintPreviewDialogMessage>(this, HandleShowPrintPreviewDialogMessage);
        Messenger.Default.Register<ScrollIntoViewMessage>(this, HandleScrollIntoView);
        Messenger.Default.Register<ShowPrintPreviewDialogMessage>(this, HandleShowPrintPreviewDialogMessage);
    }

    /// <summary>
    ///     Handles the show print preview dialog message.
    /// </summary>
    /// <param name="message">The message.</param>
    private void HandleShowPrintPreviewDialogMessage(
        ShowPrintPreviewDialogMessage message)
    {
        var viewModel = (DeviceConfigViewModel)DataContext;

        // Selecting the root and expanding every child makes the main grid hold the whole menu, so
        // the printout covers all parameters and not only the open folder.
        viewModel.SelectedMenuItem = viewModel.MenuRootFolder;
        viewModel.MenuRootFolder!.ExpandAllChildren();

        // The extended preview prints in landscape and is passed on to the preview window model.
        var extendedPrintPreview = message.Extended;

        var printReportDataContext = new PrintReportDataContext
        {
            Header = SoftwareTexts.T_PrintPreviewDialog_ConfigurationOverview,
            OrderNumber = viewModel.OrderNumber,
            SerialNumber = viewModel.SerialNumber,
            DeviceType = viewModel.RenlanixDeviceInfoService!.DeviceTypeName,
        };

        // The header and footer templates come from application resources; a missing key gives
        // null through the as-cast rather than an exception.
        var printOutTemplatHeader = Application.Current.Resources["DefaultPrintOutHeader"] as DataTemplate;
        var printOutTemplatFooter = Application.Current.Resources["DefaultPrintOutFooter"] as DataTemplate;

        var gridView = GetMainGridView();
        // Without a main detail grid there is nothing to print, so the request is dropped
        // silently.
        if (gridView is null)
        {
            return;
        }

        ////Printing einrichten
        var normalLink =
            new PrintableControlLink(gridView, SoftwareTexts.T_PrintPreviewDialog_ConfigurationOverview)
            {
                Landscape = extendedPrintPreview,
                Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40),
                PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4,
                PageHeaderTemplate = printOutTemplatHeader,
                PageFooterTemplate = printOutTemplatFooter,
                PageFooterData = printReportDataContext,
                PageHeaderData = printReportDataContext,
            };

        // Failures while building or showing the preview are logged and reported to the user
        // instead of escaping the message handler.
        try
        {
            var viewModelPrintPreview = new PrintPreviewViewModel
            {
                ExtendedPrintPreview = extendedPrintPreview,
                DocumentSource = normalLink,
            };
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new PrintPreviewWindow(), viewModelPrintPreview);
        }
        catch (Exception e)
        {
            Log.Error(e, nameof(HandleShowPrintPreviewDialogMessage));
            MessageBoxEx.ShowError(ViewModelLocator.Instance.MainView, e);
        }
    }

    /// <summary>
    ///     Handles the scroll into view.
    /// </summary>
    /// <param name="obj">The object.</param>
    private void HandleScrollIntoView(
        ScrollIntoViewMessage obj)
    {
        // Does nothing when no main grid is present.
        GetMainGridView()?.ScrollIntoView(obj.Content);
    }

    /// <summary>
    ///     Gets the main grid view.
    /// </summary>
    private DataViewBase? GetMainGridView()
    {
        // Several sub-menu grids can be open; only the one whose SubMenu is flagged as the main
        // detail sub-menu is used for printing and scrolling.
        var gridControls = Alrinia.Client.Modules.ViewTemplates.Common.Logic.VisualTreeHelpers.FindChildren<GridControl>(DocumentGroupSubMenuPanels);
        // Every found grid's DataContext must be a SubMenu, otherwise the cast throws.
        var mainGridControl = gridControls.FirstOrDefault(x => ((SubMenu)x.DataContext).IsMainDetailSubMenu);
        return mainGridControl?.View;
    }

    /// <summary>
    ///     Handles the SelectedItemChanged event of the TreeView1 control.
    /// </summary>
    private void TreeView1_OnSelectedItemChanged(
        object sender,
        RoutedPropertyChangedEventArgs<object> e)
    {
        ((DeviceConfigViewModel)DataContext).SelectedMenuItem = e.NewValue as MenuItem;
    }

    /// <summary>
    ///     Parameters the grid control view on row double click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RowDoubleClickEventArgs" /> instance containing the event data.</param>
    private void ParameterGridControlView_OnRowDoubleClick(
        object sender,
        RowDoubleClickEventArgs e)
    {
        // Only double clicks on a tree list view with hit information are handled.
        if (sender is not TreeListView treeListView   ||
            e.HitInfo is null)
        {
            return;
        }

        //check if the row is a folder
        if (treeListView.GetRowElementByRowHandle(e.HitInfo.RowHandle)?.DataContext is not TreeListRowData treeListRowData ||
            treeListRowData.Row is not MenuItemFolder)
        {
            return;
        }

        var treeListNode = treeListView.GetNodeByRowHandle(e.HitInfo.RowHandle);
        if (treeListNode is null)
        {
            return;
        }

        // A double click flips the folder between expanded and collapsed.
        if (treeListNode.IsExpanded)
        {
            treeListView.CollapseNode(e.HitInfo.RowHandle);
        }
        else
        {
            treeListView.ExpandNode(e.HitInfo.RowHandle);
        }
    }

    /// <summary>
    ///     Parameters the grid control view on node expanded.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="TreeListNodeEventArgs" /> instance containing the event data.</param>
    private void ParameterGridControlView_OnNodeExpanded(
        object sender,
        TreeListNodeEventArgs e)
    {
        // Refreshing the subscriptions is deferred to ContextIdle so it runs after the tree has
        // finished expanding and the visible rows are known.
        Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => ((DeviceConfigViewModel)DataContext).UpdateDataObjectSubscriptions(false)), DispatcherPriority.ContextIdle);
    }

    /// <summary>
    ///     Parameters the grid control view on node collapsed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="TreeListNodeEventArgs" /> instance containing the event data.</param>
    private void ParameterGridControlView_OnNodeCollapsed(
        object sender,
        TreeListNodeEventArgs e)
    {
        // Same deferral as for expanding, so values of hidden rows can be dropped once the
        // collapse is laid out.
        Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => ((DeviceConfigViewModel)DataContext).UpdateDataObjectSubscriptions(false)), DispatcherPriority.ContextIdle);
    }
}
