using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ClickOnceUpdate
{
    public partial class ClickOnceUpdateProgress : BaseWindow
    {
        private readonly Dispatcher _dispatcher;

        public ClickOnceUpdateProgress()
        {
            InitializeComponent();

            _dispatcher = Dispatcher;
            Closing += OnClosing;
        }

        /// <summary>
        /// Decides whether the window may close. It closes without a question once closing is
        /// accepted, never closes while busy, and otherwise asks the user first.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            var viewModel = DataContext as ClickOnceUpdateProgressViewModel;
            if (viewModel.ClosingAccepted)
            {
                //Window kann ohne Rückfrage geschlossen werden
                e.Cancel = false;
                // Unsubscribes so that the Close() calls from the view model do not run this check
                // again.
                Closing -= OnClosing;
                return;
            }

            if (viewModel.IsBusy)
            {
                //Design decision: Während des Updates kann nicht abgebrochen werden
                e.Cancel = true;
                return;
            }

            if (viewModel.CancelUpdateWithConfirmation())
            {
                //Window kann mit abgebrochenem Update und Bestätigung geschlossen werden
                e.Cancel = false;
                Closing -= OnClosing;
                return;
            }

            //Schließen des Windows wurde verhindert.
            e.Cancel = true;
        }
    }
}
