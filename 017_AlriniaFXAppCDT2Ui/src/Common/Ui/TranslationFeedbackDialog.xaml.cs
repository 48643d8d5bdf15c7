namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Interaction logic for TranslationFeedbackDialog.xaml
    /// </summary>
    public partial class TranslationFeedbackDialog : CDT2WindowBase
    {
        /// <summary>
        /// Derives from CDT2WindowBase, so Alt+right-click inside this dialog can start another
        /// feedback dialog.
        /// </summary>
        public TranslationFeedbackDialog()
        {
            InitializeComponent();
        }

    }
}
