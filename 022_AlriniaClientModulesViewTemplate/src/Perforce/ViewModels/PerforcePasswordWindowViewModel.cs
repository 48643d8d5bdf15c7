/*
 * Backs the modal password dialog. Accept sets PasswordSet to true and Cancel sets it to false,
 * and each then raises QuitApplicationEvent. The connection dialog's GetPassword shows this window
 * with ShowDialog and reads PasswordSet and Password only after it returns, so the flag, not the
 * event, carries the result.
 */
using System;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.ViewModels
{
    public class PerforcePasswordWindowViewModel : ViewModelBase
    {
        #region Property

        private string _password;

        /// <summary>
        /// The Password parameter.
        /// </summary>
        public string Password
        {
            get { return this._password; }
            set
            {
                if (value == this._password)
                {
                    return;
                }


                this._password = value;
                this.RaisePropertyChanged(nameof(this.Password));
            }
        }

        /// <summary>
        /// Defaults to false, so a window closed without either command counts as no password.
        /// </summary>
        private bool passwordSet;

        /// <summary>
        /// The PasswordSet parameter.
        /// </summary>
        public bool PasswordSet
        {
            get
            {
                return this.passwordSet;
            }

            set
            {
                if (this.passwordSet == value)
                {
                    return;
                }

                this.passwordSet = value;
                this.RaisePropertyChanged(nameof(this.PasswordSet));
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The CancelCommand parameter.
        /// </summary>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        /// The AcceptCommand parameter.
        /// </summary>
        public RelayCommand AcceptCommand { get; }

        #endregion

        #region Events

        public event EventHandler QuitApplicationEvent;

        /// <summary>
        /// Raised only by Accept, and always before QuitApplicationEvent.
        /// </summary>
        public event EventHandler OnGetPasswordEvent;
        #endregion

        public PerforcePasswordWindowViewModel()
        {
            this.CancelCommand = new RelayCommand(this.Cancel);
            this.AcceptCommand = new RelayCommand(this.Accept);
        }

        #region Helpers

        /// <summary>
        /// The flag is set before either event is raised, so handlers already see true.
        /// </summary>
        private void Accept()
        {
            this.PasswordSet = true;
            this.OnGetPasswordEvent?.Invoke(this, EventArgs.Empty);
            this.QuitApplicationEvent?.Invoke(this, EventArgs.Empty);

        }

        /// <summary>
        /// Resets the flag to false even if an earlier Accept set it, then raises only
        /// QuitApplicationEvent.
        /// </summary>
        private void Cancel()
        {
            this.PasswordSet = false;
            this.QuitApplicationEvent?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
