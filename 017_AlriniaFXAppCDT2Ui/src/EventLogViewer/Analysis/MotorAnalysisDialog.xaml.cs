/*
 * A dialog window that hides its minimize and maximize buttons through a helper when its first
 * Loaded event fires.
 */
using System.Windows;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Analysis
{
    /// <summary>
    /// Interaktionslogik für MotorAnalysisDialog.xaml
    /// </summary>
    public partial class MotorAnalysisDialog : BaseWindow
    {
        #region constructor
        public MotorAnalysisDialog()
        {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        #endregion

        #region private methods

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detaching the handler first makes the button hiding run only once, even if the
            // window raises Loaded again.
            Loaded -= OnLoaded;

            Client.Modules.ViewTemplates.FX.View.Helper.WindowHelper.HideMinimizeAndMaximizeButtons(this);
        }
        #endregion
    }
}
