namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    public partial class AboutWindow : CDT2WindowBase
    {
        public AboutWindow()
        {
            InitializeComponent();
        }
    }
}
