using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.NandHealthState
{
    public partial class NandHealthStateDialog : CDT2WindowBase
    {
        public NandHealthStateDialog()
        {
            InitializeComponent();
        }
    }
}
