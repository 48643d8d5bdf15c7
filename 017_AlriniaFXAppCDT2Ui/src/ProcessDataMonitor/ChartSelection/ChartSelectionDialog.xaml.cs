/*
 * Code-behind for a BaseWindow dialog that does nothing beyond loading its XAML layout in the
 * constructor; its behaviour lives in the bound view model.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.ChartSelection
{
    /// <summary>
    /// Interaction logic for ChartSelectionDialog.xaml
    /// </summary>
    public partial class ChartSelectionDialog : BaseWindow
    {
        public ChartSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
