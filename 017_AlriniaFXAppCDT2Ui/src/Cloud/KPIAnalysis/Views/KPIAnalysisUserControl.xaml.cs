/*
 * Code-behind for a grid of status report rule items. A hyperlink press opens the row's file
 * through the main view model. Mouse presses on the overview grid either pass the row to a button
 * named ButtonFeedback or deselect a row that is already selected. The selection handler and the
 * mouse handler share a timestamp, so a press that comes right after a selection refresh does not
 * deselect the row.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Models;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Views;

public partial class KPIAnalysisUserControl : UserControl
{
    /// <summary>
    /// Stays DateTime.MinValue until the first Refresh selection change, so the 300 ms check always
    /// passes before then.
    /// </summary>
    private DateTime _lastSelectedRowTimestamp;

    public KPIAnalysisUserControl()
    {
        InitializeComponent();
    }

    private async void HyperlinkEdit_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        StatusReportRuleItem statusReportRuleItem = (StatusReportRuleItem)((FrameworkElement)sender).DataContext;
        await ViewModelLocator.Instance.MainViewModel.OpenFiles(new string[] { statusReportRuleItem.FileName });
    }

    private void OverviewGridControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        TableViewHitInfo tableViewHitInfo = TableView.CalcHitInfo(e.OriginalSource as DependencyObject);
        if (tableViewHitInfo.HitTest == TableViewHitTest.ScrollViewer)
        {
            Button button = (from x in Enumerable.OfType<Button>(LayoutTreeHelper.GetVisualParents(e.OriginalSource as DependencyObject))
                where x.Name == "ButtonFeedback"
                select x).FirstOrDefault();
            button?.Command.Execute(((RowData)button.DataContext).Row);
        }
        if (e.LeftButton != MouseButtonState.Pressed)
        {
            return;
        }
        int rowHandle = tableViewHitInfo.RowHandle;
        // Example: a Refresh at t followed by a press at t+200 ms leaves the row selected, while a
        // press at t+400 ms unselects it.
        if (TableView.IsRowSelected(rowHandle) && DateTime.UtcNow - _lastSelectedRowTimestamp > new TimeSpan(0, 0, 0, 0, 300))
        {
            OverviewGridControl.UnselectItem(rowHandle);
        }
    }

    private void OverviewGridControl_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
    {
        if (e.Action == System.ComponentModel.CollectionChangeAction.Refresh)
        {
            _lastSelectedRowTimestamp = DateTime.UtcNow;
        }
    }
}
