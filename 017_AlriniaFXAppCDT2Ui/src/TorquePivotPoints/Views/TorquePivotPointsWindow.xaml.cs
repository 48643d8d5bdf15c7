/*
 * Code-behind for a window built on CDT2WindowBase; it only loads its XAML.
 */
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Views
{
    public partial class TorquePivotPointsWindow : CDT2WindowBase
    {
        public TorquePivotPointsWindow()
        {
            InitializeComponent();
        }
    }
}
