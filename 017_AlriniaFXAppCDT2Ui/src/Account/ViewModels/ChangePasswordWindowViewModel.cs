/*
 * Drives the change-password dialog. Each of the three password properties revalidates all fields
 * on every change, which refills ValidationErrors and sets HasErrors, and HasErrors gates the OK
 * command. Confirming runs ChangePasswordAsync. It validates once more, marks the view model busy
 * while the cloud user changes the password, and reports the result in a message box. On success,
 * if auto-login is enabled in the settings, the new password is saved with the user's email as
 * offline credentials. The window then closes through the base CloseOK.
 */
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    public class ChangePasswordWindowViewModel : BaseWindowViewModel, ICancelableBusy
    {
        private readonly CloudUser _cloudUser;
        private readonly UserViewModel _userViewModel;
        private CancellationTokenSource _cancellationTokenSource;
        private readonly CDT2Settings _cdt2Settings;
        private readonly OfflinePermissionService _offlinePermissionService;
        private string _oldPassword;
        private string _newPassword1;
        private string _newPassword2;
        private bool _showCancelButton;
        private string _cancelButtonTitle;

        public ICommand CancelButtonCommand { get; }
        public ObservableCollection<string> ValidationErrors { get; }


        public ChangePasswordWindowViewModel(CloudUser cloudUser, UserViewModel userViewModel)
        {
            this._cloudUser = cloudUser;
            _userViewModel = userViewModel;
            // The cancel command's can-execute follows IsBusy, so it is only available while a
            // password change is running.
            this.CancelButtonCommand =
                new RelayCommand(Cancel, () => this.IsBusy);
            // The settings come from the shared locator and are read later for the AutoLogin flag
            // after a successful change.
            _cdt2Settings = ViewModelLocator.Instance.Settings;
            _offlinePermissionService = new OfflinePermissionService();

            ValidationErrors = new ObservableCollection<string>();

            // The criteria text is spliced into the error shown when the new password fails the
            // pattern check.
            this.PasswordCriteria = new TranslatableString("T_AlriniaCloudPasswordCriteria", TextType.Memo);
        }

        private void Cancel()
        {
            this._cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Awaits the change instead of closing directly; the window only closes when
        /// ChangePasswordAsync reaches base.CloseOK after success.
        /// </summary>
        protected override async void CloseOK()
        {
            await this.ChangePasswordAsync();
        }

        protected override bool CloseCancelCanExecute()
        {
            return !this.IsBusy;
        }

        protected override bool CloseOKCanExecute()
        {
            // OK stays disabled while any validation error is present or a request is running.
            return !this.HasErrors && !this.IsBusy;
        }

        public TranslatableString PasswordCriteria { get; }

        private async Task ChangePasswordAsync()
        {
            // _hasErrors starts as false, so OK is enabled before any field has been touched;
            // validating here catches that case and produces the missing old password error.
            UpdateValidation(this.OldPassword, this.NewPassword1, this.NewPassword2);
            if (this.HasErrors)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_ChangePasswordWindowViewModel_InputStillIncomplete);
                return;
            }

            this.BusyMessage = SoftwareTexts.T_PasswordIsBeingChanged;
            this.CancelButtonTitle = SoftwareTexts.T_Cancel;
            // While busy, OK and window cancel are disabled and the cancel command becomes
            // available.
            this.IsBusy = true;
            CloudResult cloudResult =
                await this._cloudUser.ChangeUserPasswordAsync(this.OldPassword, this.NewPassword1);
            // Busy is cleared before either message box, so the dialog is usable again on both the
            // error and success paths.
            this.IsBusy = false;
            if (cloudResult.HasError)
            {
                MessageBoxEx.ShowError(this.View, cloudResult.Result.GetText());
            }
            else
            {
                // Credentials are stored only with auto-login enabled, so the stored login matches
                // the new password.
                if (_cdt2Settings.UserSettings.AutoLogin)
                {
                    Credentials credentials = new Credentials()
                    {
                        UserName = _userViewModel.Email,
                        Password = NewPassword1
                    };
                    _offlinePermissionService.SaveCredentials(credentials);
                }

                MessageBoxEx.ShowInfo(this.View, SoftwareTexts.T_PasswordSuccessfullyChanged,
                    SoftwareTexts.T_ChangePasswordWindowViewModel_PasswordChanged);
                // The base implementation performs the actual close; this class's override only
                // starts the change.
                base.CloseOK();
            }
        }

        public string OldPassword
        {
            get => this._oldPassword;
            set
            {
                // Unchanged values return early and skip both revalidation and notification.
                if (value == this._oldPassword) return;

                this._oldPassword = value;

                // Passes the new value together with the other two current values, so editing any
                // field re-checks all three.
                UpdateValidation(_oldPassword, NewPassword1, NewPassword2);

                this.RaisePropertyChanged(nameof(this.OldPassword));
            }
        }

        public string NewPassword1
        {
            get => this._newPassword1;
            set
            {
                if (value == this._newPassword1) return;

                this._newPassword1 = value;
                UpdateValidation(OldPassword, _newPassword1, NewPassword2);
                this.RaisePropertyChanged(nameof(this.NewPassword1));
            }
        }

        public string NewPassword2
        {
            get => this._newPassword2;
            set
            {
                if (value == this._newPassword2) return;

                this._newPassword2 = value;
                this.RaisePropertyChanged(nameof(this.NewPassword2));
                UpdateValidation(OldPassword, NewPassword1, _newPassword2);
            }
        }

        public bool ShowCancelButton
        {
            get => this._showCancelButton;
            set => this.Set(() => this.ShowCancelButton, ref this._showCancelButton, value);
        }

        public string CancelButtonTitle
        {
            get => this._cancelButtonTitle;
            set => this.Set(() => this.CancelButtonTitle, ref this._cancelButtonTitle, value);
        }

        /// <summary>
        /// Checks the fields in order (old, new, repeat) and stops at the first failure, so at most
        /// one error text is produced. Example: old "x", new "abcdefgh", repeat empty gives only
        /// the criteria error, because the pattern check comes before the repeat check.
        /// areAllFieldsValid is set to true whenever an error text is added and is copied into
        /// HasErrors.
        /// </summary>
        private void UpdateValidation(string oldPassword, string newPassword1, string newPassword2)
        {
            var errorTexts = new System.Collections.Generic.List<string>();
            bool areAllFieldsValid = false;
            if (string.IsNullOrEmpty(oldPassword))
            {
                areAllFieldsValid = true;
                errorTexts.Add(SoftwareTexts.T_ChangePasswordWindowViewModel_OldPasswordWasntInserted);
            }
            else
            {
                if (string.IsNullOrEmpty(newPassword1))
                {
                    areAllFieldsValid = true;
                    errorTexts.Add(SoftwareTexts.T_NoNewPasswordGiven);
                }
                else
                {
                    // Accepts 8 to 16 characters from the listed set, where a dot may not be
                    // followed by @. At least three of four classes must appear: lowercase,
                    // uppercase, digit, and non-alphanumeric. "Abcdefg1" passes with lower, upper
                    // and digit in 8 characters. "abcdefg1" fails with only two classes, "Abc1!"
                    // fails for length, and a space fails because it is not in the allowed set.
                    string passwordPattern =
                        @"^((?=.*[a-z])(?=.*[A-Z])(?=.*\d)|(?=.*[a-z])(?=.*[A-Z])(?=.*[^A-Za-z0-9])|(?=.*[a-z])(?=.*\d)(?=.*[^A-Za-z0-9])|(?=.*[A-Z])(?=.*\d)(?=.*[^A-Za-z0-9]))([A-Za-z\d@#$%^&*\-_+=[\]{}|\\:',?/`~""();!]|\.(?!@)){8,16}$";
                    if (NewPassword1 != null && !Regex.IsMatch(newPassword1, passwordPattern))
                    {
                        areAllFieldsValid = true;
                        // The $CRITERIA$ placeholder is replaced by a newline and the criteria
                        // text, so the rules appear on their own line.
                        errorTexts.Add(SoftwareTexts.T_GivenPasswordDoesNotMatchTheCriteria.Replace("$CRITERIA$",
                            "\n" + this.PasswordCriteria.Text));
                    }
                    else if (string.IsNullOrEmpty(newPassword2))
                    {
                        areAllFieldsValid = true;
                        errorTexts.Add(SoftwareTexts.T_NoRepetitionOfTheNewPasswordSpecified);
                    }
                    else if ((!string.IsNullOrEmpty(newPassword2)) && newPassword1 != newPassword2)
                    {
                        areAllFieldsValid = true;
                        errorTexts.Add(SoftwareTexts.T_ChangePasswordWindowViewModel_ThePasswordsAreNotIdentically);
                    }
                }
            }

            // The HasErrors setter raises PropertyChanged only when the value actually flips.
            this.HasErrors = areAllFieldsValid;

            // The existing collection is cleared and refilled because ValidationErrors is get-only
            // and the view keeps a reference to this instance.
            ValidationErrors.Clear();
            foreach (string text in errorTexts)
            {
                ValidationErrors.Add(text);
            }
        }


        public bool HasErrors
        {
            get => _hasErrors;
            private set
            {
                if (value == _hasErrors) return;
                _hasErrors = value;
                RaisePropertyChanged(nameof(HasErrors));
            }
        }

        private bool _hasErrors;
    }
}
