/*
 * Base view model for a dockable pane that tracks whether it is closed, opened, hidden and active,
 * and reports busy state through IBusy. Changes to IsOpened, IsHidden and IsActive are broadcast
 * through Messenger.Default as the matching message, which carries this instance, so layout code
 * can react without holding references. IsClosed drives IsOpened as its inverse. CloseCommand
 * routes to OnRequestClose, which either hides the pane or closes and disposes it, and derived
 * classes hook their cleanup into OnDispose.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using System.Windows.Input;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;

namespace Alrinia.FX.App.CDT2.Ui.Common.DockLayout
{
    public abstract class DockLayoutViewModel : BindableBase, IDisposable, IBusy
    {
        public event EventHandler Closed;
        public event EventHandler<string> BusyMessageChanged;

        #region Properties (INotifyPropertyChanged)

        public string DisplayName
        {
            get => GetProperty(() => DisplayName);
            set => SetProperty(() => DisplayName, value);
        }
        public bool OnlyHideOnRequestClose
        {
            get => GetProperty(() => OnlyHideOnRequestClose);
            set => SetProperty(() => OnlyHideOnRequestClose, value);
        }

        public bool IsClosed
        {
            get => GetProperty(() => IsClosed);
            set
            {
                // _sendCloseEvents is readonly and becomes true only at the end of the
                // constructor. The constructor's IsClosed = true therefore takes the plain branch
                // and raises no Closed event, and every later change runs OnIsClosedChanged.
                if (_sendCloseEvents)
                {
                    SetProperty(() => IsClosed, value, OnIsClosedChanged);
                }
                else
                {
                    SetProperty(() => IsClosed, value);
                }

                // Assigned on every set, but IsOpened sends its message only when its value
                // actually changes, and that happens after OnIsClosedChanged has run.
                IsOpened = !IsClosed;
            }
        }

        public bool IsOpened
        {
            get => GetProperty(() => IsOpened);
            set => SetProperty(() => IsOpened, value, () =>
            {
                Messenger.Default.Send(new IsOpenedChangedMessage(this));
            });
        }

        public virtual bool IsHidden
        {
            get => GetProperty(() => IsHidden);
            set => SetProperty(() => IsHidden, value, () =>
            {
                Messenger.Default.Send(new IsHiddenChangedMessage(this));
            });
        }

        public bool AllowClose
        {
            get => GetProperty(() => AllowClose);
            set => SetProperty(() => AllowClose, value);
        }

        public bool IsActive
        {
            get => GetProperty(() => IsActive);
            set => SetProperty(() => IsActive, value, () =>
            {
                Messenger.Default.Send(new IsActiveChangedMessage(this));
            });
        }

        #endregion Properties (INotifyPropertyChanged)

        #region Properties (IBusy)

        public bool IsBusy
        {
            get => GetProperty(() => IsBusy);
            set => SetProperty(() => IsBusy, value);
        }

        public string BusyMessage
        {
            get => GetProperty(() => BusyMessage);
            set
            {
                SetProperty(() => BusyMessage, value);
                // Raised on every assignment, even when the value is unchanged.
                BusyMessageChanged?.Invoke(this, value);
            }
        }

        #endregion Properties (IBusy)

        #region Commands

        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = DelegateCommandFactory.Create<object>(OnRequestClose));

        #endregion Commands

        #region Constructors

        /// <summary>
        /// A new pane starts closed, hidden and closable; IsOpened stays false because IsClosed =
        /// true sets it to false.
        /// </summary>
        protected DockLayoutViewModel()
        {
            IsClosed = true;
            AllowClose = true;
            IsHidden = true;
            _sendCloseEvents = true;
        }

        #endregion Constructors

        #region Methods

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// With OnlyHideOnRequestClose the pane is only hidden and stays usable. Otherwise IsClosed
        /// is set first, so Closed is raised, if the pane was open, before Dispose calls OnDispose.
        /// </summary>
        protected virtual void OnRequestClose(object param)
        {
            if (OnlyHideOnRequestClose)
            {
                IsHidden = true;
            }
            else
            {
                IsClosed = true;
                Dispose();
            }
        }

        protected virtual void OnIsClosedChanged()
        {
            Messenger.Default.Send(new IsOpenedChangedMessage(this));
            if (IsClosed)
            {
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion Methods

        #region Fields

        private readonly bool _sendCloseEvents;
        private ICommand _closeCommand;

        #endregion Fields
    }
}
