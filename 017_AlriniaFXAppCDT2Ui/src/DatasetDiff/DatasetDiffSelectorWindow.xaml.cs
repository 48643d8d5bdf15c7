/*
 * Code-behind for the selector window; its constructor only loads the XAML-defined content.
 */
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.DatasetDiff;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public partial class DatasetDiffSelectorWindow : BaseWindow
    {
        public DatasetDiffSelectorWindow()
        {
            InitializeComponent();
        }
    }
}
