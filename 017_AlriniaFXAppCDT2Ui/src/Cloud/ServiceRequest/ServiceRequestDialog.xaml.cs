using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.ServiceRequest
{
    public partial class ServiceRequestDialog : CDT2WindowBase
    {
        public ServiceRequestDialog()
        {
            InitializeComponent();
        }
    }
}
