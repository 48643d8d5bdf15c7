using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Safety
{
    public partial class SafetyParameterDialog
    {
        public SafetyParameterDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the newest line visible by scrolling to the end on every text change.
        /// </summary>
        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            ScrollViewer1.ScrollToBottom();
        }
    }
}
