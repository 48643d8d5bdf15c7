using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.Common.Ui.Window.Base
{
    /// <summary>
    /// View model of a BaseWindow: OK and Cancel commands that close the window with
    /// DialogResult true or false, busy state, and hooks for the window's life (loaded, closing,
    /// closed).
    /// </summary>
    public abstract class BaseWindowViewModel : ViewModelBase
    {
        private bool _isBusy;
        private string _busyMessage;
        private bool _isClosing;

        protected BaseWindowViewModel()
        {
            // The can-execute checks call the virtual methods each time, so overrides decide.
            CloseOKCommand = new RelayCommand(CloseOK, () => CloseOKCanExecute());
            CloseCancelCommand = new RelayCommand(CloseCancel, () => CloseCancelCanExecute());
        }

        /// <summary>
        /// The window showing this view model; BaseWindow sets it when this becomes its
        /// DataContext.
        /// </summary>
        public BaseWindow View { get; set; }

        /// <summary>
        /// Closes the window with DialogResult true (see CloseOK).
        /// </summary>
        public RelayCommand CloseOKCommand { get; protected set; }

        /// <summary>
        /// Closes the window with DialogResult false (see CloseCancel).
        /// </summary>
        public RelayCommand CloseCancelCommand { get; protected set; }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (Set(nameof(IsBusy), ref _isBusy, value))
                {
                    // Commands whose can-execute reads IsBusy are asked again.
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public string BusyMessage
        {
            get => _busyMessage;
            set => Set(nameof(BusyMessage), ref _busyMessage, value);
        }

        /// <summary>
        /// How the view model closed its window: true after OK (DialogResult true), false after
        /// Cancel or while the window is open.
        /// </summary>
        public bool Result { get; private set; }

        /// <summary>
        /// Set by derived view models while they close the window, so a second close request can
        /// be refused.
        /// </summary>
        public bool IsClosing
        {
            get => _isClosing;
            protected set => Set(nameof(IsClosing), ref _isClosing, value);
        }

        /// <summary>
        /// Closes the window with DialogResult true when it is shown modally, else just closes
        /// it. Nothing happens without a View.
        /// </summary>
        protected virtual void CloseOK()
        {
            CloseView(true);
        }

        /// <summary>
        /// Closes the window with DialogResult false when it is shown modally, else just closes
        /// it.
        /// </summary>
        protected virtual void CloseCancel()
        {
            CloseView(false);
        }

        protected virtual bool CloseOKCanExecute() => true;

        protected virtual bool CloseCancelCanExecute() => true;

        /// <summary>
        /// Called when the window has loaded.
        /// </summary>
        protected virtual void OnViewLoaded()
        {
        }

        /// <summary>
        /// Called when the window is about to close; false keeps it open.
        /// </summary>
        protected virtual Task<bool> OnViewClosing() => Task.FromResult(true);

        /// <summary>
        /// Called after the window has closed.
        /// </summary>
        protected virtual void OnViewClosed()
        {
        }

        internal void OnViewLoadedBase() => OnViewLoaded();

        internal Task<bool> OnViewClosingBase() => OnViewClosing();

        internal void OnViewClosedBase() => OnViewClosed();

        private void CloseView(bool dialogResult)
        {
            if (View == null || View.IsClosed)
            {
                return;
            }

            Result = dialogResult;

            // Setting DialogResult closes a modal window; a modeless one must not get it.
            if (View.IsShownModal())
            {
                View.DialogResult = dialogResult;
            }
            else
            {
                View.Close();
            }
        }
    }
}
