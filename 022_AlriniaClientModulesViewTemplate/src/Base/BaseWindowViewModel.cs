/*
 * Abstract base for view models of BaseWindow windows. It holds busy, progress and cancel-button
 * state, and provides OK and Cancel close commands. Those commands await overridable closing hooks
 * and then close View, setting DialogResult only for modal windows. BaseWindow drives the
 * lifecycle by calling OnLoadedBase, OnDataContextChangedBase and OnClosedBase, the last of which
 * disposes the instance. Busy and can-close flags live in BehaviorSubjectEx subjects, so the
 * properties and the close commands' can-execute state read the same values.
 */
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Base{
    public abstract class BaseWindowViewModel : DisposableReactiveObject, IView, ICancelableProgressBusy, IOkCancelButton
    {
        /// <summary>
        /// Created lazily on the first read of CloseOkCmd. Its can-execute observable comes from
        /// CanExecuteCloseOkObs, so changing CanExecuteCloseOk enables or disables the command.
        /// </summary>
        private ReactiveCommand<RxVoid, RxVoid> _closeOkCmd;

        /// <summary>
        ///     Close window command. 
        /// </summary>
        public ICommand CloseOkCmd => _closeOkCmd ??
                                      (_closeOkCmd = ReactiveCommand.CreateFromTask(CloseOkBase,
                                                                                   CanExecuteCloseOkObs.GetSubject(nameof(CloseOkCmd))));
        /// <summary>
        /// Same lazy pattern for the Cancel close command, gated by CanExecuteCloseCancelObs.
        /// </summary>
        private ReactiveCommand<RxVoid, RxVoid> _closeCancelCmd;

        /// <summary>
        ///     Close window command. 
        /// </summary>
        public ICommand CloseCancelCmd => _closeCancelCmd ??
                                      (_closeCancelCmd = ReactiveCommand.CreateFromTask(CloseCancelBase,
                                                                                   CanExecuteCloseCancelObs.GetSubject(nameof(CloseCancelCmd))));

        /// <summary>
        /// The window the close commands act on. The owner of the window must assign it; the
        /// equality check suppresses redundant change notifications.
        /// </summary>
        public Window View
        {
            get => _view;
            set
            {
                if (Equals(_view, value))
                {
                    return;
                }

            
                _view = value;
                this.RaisePropertyChanged(nameof(View));
            }
        }

        private Window _view;
        private ICommand _cancelButtonCommand;
        private bool _showCancelButton;
        private string _cancelButtonTitle;
        private string _busyMessage;
        private double _progress;
        private bool _isIndeterminate;
        private bool _hideProgress;

        /// <summary>
        /// Gets or sets the value of current IsBusy
        /// </summary>
        public bool IsBusy
        {
            // Backed by the current value of the IsBusyObs subject, so code subscribed to
            // IsBusyObs and bindings on IsBusy see the same state.
            get => IsBusyObs.GetSubject(nameof(IsBusy)).Value;
            set
            {
                if (IsBusy == value)
                    return;
                IsBusyObs.GetSubject(nameof(IsBusy)).OnNext(value);
                this.RaisePropertyChanged(nameof(IsBusy));
            }
        }

        [Reactive] public string BusyMessage { get => _busyMessage; set
            {
                // Ordinal comparison, so a change that differs only in case, such as "busy" to
                // "Busy", still counts as a change.
                if (string.Equals(_busyMessage, value, StringComparison.Ordinal))
                    return;
                this.RaiseAndSetIfChanged(ref _busyMessage, value);
                this.RaisePropertyChanged(nameof(BusyMessage));
            }
        }

        [Reactive] public double Progress { get => _progress; set
            {
                // Exact double comparison: any difference, however small, is treated as a change.
                if (_progress == value)
                    return;
                this.RaiseAndSetIfChanged(ref _progress, value);
                this.RaisePropertyChanged(nameof(Progress));
            }
        }

        [Reactive] public bool IsIndeterminate { get => _isIndeterminate; set
            {
                if (_isIndeterminate == value)
                    return;
                this.RaiseAndSetIfChanged(ref _isIndeterminate, value);
                this.RaisePropertyChanged(nameof(IsIndeterminate));
            }
        }

        [Reactive] public bool HideProgress { get => _hideProgress; set
            {
                if (_hideProgress == value)
                    return;
                this.RaiseAndSetIfChanged(ref _hideProgress, value);
                this.RaisePropertyChanged(nameof(HideProgress));
            }
        }


        public ICommand CancelButtonCommand { get => _cancelButtonCommand; set
            {
                if (Equals(_cancelButtonCommand, value))
                    return;
                _cancelButtonCommand = value;
                this.RaisePropertyChanged(nameof(CancelButtonCommand));
            }
        }

        public bool ShowCancelButton { get => _showCancelButton; set
            {
                if (_showCancelButton == value)
                    return;
                _showCancelButton = value;
                this.RaisePropertyChanged(nameof(ShowCancelButton));
            }
        }

        public string CancelButtonTitle { get => _cancelButtonTitle; set
            {
                if (string.Equals(_cancelButtonTitle, value, StringComparison.Ordinal))
                    return;
                _cancelButtonTitle = value;
                this.RaisePropertyChanged(nameof(CancelButtonTitle));
            }
        }

        /// <summary>
        /// Starts as true, so the OK close command is enabled until a derived view model sets
        /// CanExecuteCloseOk to false.
        /// </summary>
        private BehaviorSubjectEx<bool> CanExecuteCloseOkObs { get; } = new(true);

        /// <summary>
        /// Protected so that only derived view models can block closing, for example while input is
        /// invalid.
        /// </summary>
        protected bool CanExecuteCloseOk
        {
            get => CanExecuteCloseOkObs.GetSubject(nameof(CanExecuteCloseOk)).Value;
            set
            {
                if (CanExecuteCloseOk == value)
                    return;
                CanExecuteCloseOkObs.GetSubject(nameof(CanExecuteCloseOk)).OnNext(value);
                this.RaisePropertyChanged(nameof(CanExecuteCloseOk));
            }
        }

        /// <summary>
        /// Starts as true, so the Cancel close command is enabled by default.
        /// </summary>
        private BehaviorSubjectEx<bool> CanExecuteCloseCancelObs { get; } = new(true);

        protected bool CanExecuteCloseCancel
        {
            get => CanExecuteCloseCancelObs.GetSubject(nameof(CanExecuteCloseCancel)).Value;
            set
            {
                if (CanExecuteCloseCancel == value)
                    return;
                CanExecuteCloseCancelObs.GetSubject(nameof(CanExecuteCloseCancel)).OnNext(value);
                this.RaisePropertyChanged(nameof(CanExecuteCloseCancel));
            }
        }

        /// <summary>
        /// Starts as false, meaning not busy.
        /// </summary>
        public BehaviorSubjectEx<bool> IsBusyObs { get; } = new(false);

        internal void OnLoadedBase()
        {
            this.OnLoaded();
        }

        internal void OnDataContextChangedBase()
        {
            OnDataContextChanged();
        }

        /// <summary>
        /// Runs after the window has closed. The instance is disposed, so it must not be attached
        /// to another window afterwards.
        /// </summary>
        internal void OnClosedBase()
        {
            Dispose();
        }

        /// <summary>
        ///     Called when window is loaded.
        /// </summary>
        protected virtual void OnLoaded()
        {
        }

        /// <summary>
        ///     Called when data context has changed.
        /// </summary>
        protected virtual void OnDataContextChanged() { }

        /// <summary>
        /// Called for closing form
        /// </summary>
        /// <returns>True, if window can close</returns>
        protected virtual Task<bool> OnClosing(bool result) => Task.Run(()=>true);

        /// <summary>
        /// Called before closing form with dialog result=true
        /// </summary>
        /// <returns>True, if window can close</returns>
        protected virtual Task<bool> OnClosingOK() => Task.Run(() => true);

        /// <summary>
        /// Called before closing form with dialog result=false
        /// </summary>
        /// <returns>True, if window can close</returns>
        protected virtual Task<bool> OnClosingCancel() => Task.Run(() => true);

        /// <summary>
        /// The hooks run in order and &amp;&amp; short-circuits. If OnClosing(true) returns false,
        /// OnClosingOK is never awaited and the window stays open.
        /// </summary>
        private async Task CloseOkBase()
        {
            if (await OnClosing(true) && await OnClosingOK())
            {
                // DialogResult may only be set on a window shown modally, so non-modal windows are
                // just closed. The null-conditional lets this command run harmlessly before View
                // is assigned.
                if (View?.IsModal() == true)
                {
                    View.DialogResult = true;
                }

                View?.Close();
            }
        }

        private async Task CloseCancelBase()
        {
            // Mirrors CloseOkBase with false results. View is dereferenced without a null check,
            // so it must be assigned before this command runs.
            if (await OnClosing(false) && await OnClosingCancel())
            {
                if (View.IsModal())
                {
                    View.DialogResult = false;
                }

                View.Close();
            }
        }

        /// <summary>
        /// Progress starts out indeterminate until a derived view model reports concrete values.
        /// </summary>
        protected BaseWindowViewModel() => IsIndeterminate = true;
    }
}
