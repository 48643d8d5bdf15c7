/*
 * A plain window; its content comes from the matching XAML.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Views
{
    public partial class ParameterValueWindow : CDT2WindowBase
    {
        public ParameterValueWindow()
        {
            InitializeComponent();
        }
    }
}
