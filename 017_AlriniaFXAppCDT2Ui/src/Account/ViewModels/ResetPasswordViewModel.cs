/*
 * A dialog view model that sends a password reset request for the entered user name through the
 * cloud user object and reports the result. CloseOK sets a busy message and awaits
 * ResetPasswordAsync, then calls OnResetPasswordCompleted or OnResetPasswordFailed, and both of
 * them clear IsBusy. While IsBusy is true, CloseOKCanExecute keeps the OK command disabled. The
 * cancel command cancels the CancellationTokenSource handed in by OnResetPasswordStarted.
 */
using System;
using System.Threading;
using System.Windows.Input;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    public class ResetPasswordViewModel : BaseWindowViewModel
    {
        private readonly CloudUser _cloudUser;
        private string _userName;
        /// <summary>
        /// Set only by OnResetPasswordStarted, so it is null until then and Cancel does nothing.
        /// </summary>
        private CancellationTokenSource _cts;
        private RelayCommand _cancelButtonCommand;

        public string UserName
        {
            get => _userName;
            set => Set(() => UserName, ref _userName, value);
        }

        public ICommand CancelButtonCommand =>
            _cancelButtonCommand ?? (_cancelButtonCommand = new RelayCommand(Cancel));

        private void Cancel()
        {
            this._cts?.Cancel();
        }

        public ResetPasswordViewModel(CloudUser cloudUser)
        {
            this._cloudUser = cloudUser;
        }

        /// <summary>
        /// This keeps a second reset from starting. IsBusy stays true from CloseOK until the
        /// completed or failed handler runs.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            return !this.IsBusy;
        }

        protected override async void CloseOK()
        {
            this.BusyMessage = SoftwareTexts.T_ResetPasswordViewModel_ThePasswordIsBeingResetedPleaseWait;
            this.IsBusy = true;

            var result = await this._cloudUser.ResetPasswordAsync(UserName);

            // On failure, the result code's text becomes the exception message and the call's own
            // exception, if there is one, becomes its inner exception.
            if (result.IsOK)
                OnResetPasswordCompleted();
            else
                OnResetPasswordFailed(new Exception(result.Result.ToString(), result.Exception));
        }

        public void OnResetPasswordStarted(CancellationTokenSource cts)
        {
            this._cts = cts;

            this.BusyMessage = SoftwareTexts.T_ResetPasswordViewModel_ThePasswordIsBeingResetedPleaseWait;
            this.IsBusy = true;
        }

        public void OnResetPasswordCompleted()
        {
            this.IsBusy = false;

            MessageBoxEx.ShowInfo(this.View, "", "");

            ((System.Windows.Window)this.View)?.Close();
        }

        public void OnResetPasswordFailed(Exception unknownException)
        {
            this.IsBusy = false;

            // Only the outer Message is shown, so the inner exception built in CloseOK does not
            // appear in the dialog.
            MessageBoxEx.ShowError(this.View, SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccurred_4442 + " " + unknownException.Message);
        }

    }
}
