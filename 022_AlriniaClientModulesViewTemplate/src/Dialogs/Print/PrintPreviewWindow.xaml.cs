namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Print
{
    /// <summary>
    /// Interaction logic for PrintPreviewWindow.xaml; its DataContext is a
    /// PrintPreviewViewModelPrintableControl.
    /// </summary>
    public partial class PrintPreviewWindow
    {
        public PrintPreviewWindow()
        {
            InitializeComponent();
        }
    }
}
