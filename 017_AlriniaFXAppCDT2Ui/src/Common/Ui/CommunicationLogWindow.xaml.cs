namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Live view of the device communication (IoLogger); its text box is filled by
    /// <see cref="CommunicationLogWindowViewModel"/>.
    /// </summary>
    public partial class CommunicationLogWindow : CDT2WindowBase
    {
        public CommunicationLogWindow()
        {
            InitializeComponent();
            Closed += (_, _) => (DataContext as CommunicationLogWindowViewModel)?.Dispose();
        }
    }
}
