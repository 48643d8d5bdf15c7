/*
 * Drives a dialog that changes a device user level password in two stages. In the first stage the
 * user enters the password of the device's current level, and ChangePassword logs in through
 * DeviceAuthorizationService and sets CurrentLevelPasswordAccepted. In the second stage the same
 * OK command validates the new password fields and writes them through RenlanixService, then
 * closes the dialog. Property setters run per-field validators that fill PasswordValidationResult
 * objects and recompute HasErrors, and Back returns to the first stage. LoginPreCheckService is
 * started when the view loads and stopped before it closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Animation;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using UserLevelType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GongSolutions.Wpf.DragDrop;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class ChangeDevicePasswordWindowViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Its IsConnected flag gates the OK command during the first stage only.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly RenlanixService _renlanixService;

        /// <summary>
        /// UpdateValidation reads this backing field directly, and the setter does not validate.
        /// </summary>
        private DeviceUserLevel _selectedDeviceUserLevel;
        private string _currentLevelPassword;
        private string _newPassword1;
        private string _newPassword2;

        private bool _showCancelButton;
        private string _cancelButtonTitle;

        /// <summary>
        /// Stage flag: false while asking for the current level password, true after the device
        /// accepted it. It changes both what the OK command does and when it may execute.
        /// </summary>
        private bool _currentLevelPasswordAccepted;
        /// <summary>
        /// Aggregate of the four validation results, kept current by UpdateValidationErrors.
        /// </summary>
        private bool _hasErrors;
        
        public DeviceAuthorizationService DeviceAuthorizationService { get; }
        public ObservableCollection<DeviceUserLevel> AvailableUserLevels { get; }
        public DeviceUserLevel CurrentDeviceUserLevel { get; }
        public RenlanixDeviceInfoService RenlanixDeviceInfoService  { get; }
        public RelayCommand BackCommand { get; }
        public LoginPreCheckService LoginPreCheckService { get; }

        
        /// <summary>
        /// These four holders are created once in the constructor and only cleared or refilled by
        /// the validators, so bindings to them stay valid.
        /// </summary>
        public PasswordValidationResult CurrentPasswordValidationResult { get;  }
        public PasswordValidationResult NewPasswordValidationResult { get; }
        public PasswordValidationResult NewPasswordRepetitionValidationResult { get; }
        public PasswordValidationResult SelectedUserLevelValidationResult { get; }

        public ChangeDevicePasswordWindowViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, RenlanixService renlanixService, RenlanixDeviceInfoService renlanixDeviceInfoService, DeviceAuthorizationService deviceAuthorizationService)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _renlanixService = renlanixService;
            RenlanixDeviceInfoService = renlanixDeviceInfoService;
            DeviceAuthorizationService = deviceAuthorizationService;
            // The pre-check service shares the same authorization service, so it sees the same
            // current level and switch position.
            LoginPreCheckService = new LoginPreCheckService(deviceAuthorizationService);

            CurrentPasswordValidationResult = new PasswordValidationResult();
            NewPasswordValidationResult = new PasswordValidationResult();
            NewPasswordRepetitionValidationResult = new PasswordValidationResult();
            SelectedUserLevelValidationResult = new PasswordValidationResult();

            // Because && binds tighter than ||, the last term reduces to "accepted or no level
            // timeout pending". In stage one OK therefore needs a connected device, a non-empty
            // current password and no pending timeout. In stage two the timeout no longer blocks.
            CloseOKCommand = new RelayCommand( ChangePassword, () => CloseOKCanExecute() && !IsClosing && !CurrentPasswordValidationResult.HasError && (!CurrentLevelPasswordAccepted && !LoginPreCheckService.LevelTimeOutPending || CurrentLevelPasswordAccepted));
            // Back stays available in both stages except while busy or closing.
            BackCommand = new RelayCommand(Back, () => !IsBusy && !IsClosing);

            CurrentDeviceUserLevel = DeviceAuthorizationService.CurrentDeviceUserLevel;
            // Keeps levels at or below the current one and strictly between Observer and Service.
            // For example, with a current level of Service, Service itself is excluded and
            // Observer is never listed.
            AvailableUserLevels = new ObservableCollection<DeviceUserLevel>(DeviceAuthorizationService.AllDeviceUserLevels.Where(x => x.UserLevel <= CurrentDeviceUserLevel.UserLevel && x.UserLevel < UserLevelType.Service && x.UserLevel > UserLevelType.Observer));

            // Select a device user level by default. (A device user level which exists in the device.)
            if (CurrentDeviceUserLevel.UserLevel == UserLevelType.Observer)
            {
                SelectedDeviceUserLevel = AvailableUserLevels.SingleOrDefault(x => x.UserLevel == UserLevelType.Operator);
            }
            else
            {
                // SingleOrDefault yields null when no listed level matches, and
                // ValidateSelectedUserLevel then reports that no valid level is selected.
                SelectedDeviceUserLevel = AvailableUserLevels.SingleOrDefault(x => x.UserLevel == CurrentDeviceUserLevel.UserLevel);
            }

            // Runs every validator on the still-empty inputs so the error holders and HasErrors
            // are filled before the view first binds. ValidateNewPassword1 throws here if the
            // device info defines no password length.
            UpdateValidation();
        }

        /// <summary>
        /// async void lifecycle hook: the pre-check service starts once the view exists, and
        /// exceptions are not observed by a caller.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            await LoginPreCheckService.StartAsync(CurrentDeviceUserLevel);
        }
        

        /// <summary>
        /// Awaits stopping the pre-check service before returning true, which lets the close
        /// proceed.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            await LoginPreCheckService.StopAsync();
            return true;
        }


        /// <summary>
        /// Only resets the stage. The typed passwords keep their values, so returning to stage two
        /// needs another login.
        /// </summary>
        private void Back()
        {
            CurrentLevelPasswordAccepted = false;
        }

        /// <summary>
        /// async void command handler that dispatches on the stage. In stage two it closes only
        /// after a successful write. In stage one it only logs in and never closes.
        /// </summary>
        private async void ChangePassword()
        {
            if (CurrentLevelPasswordAccepted)
            {
                
                if (!await ChangePasswordAsync())
                {
                    return;
                }

                CloseOK();
            }
            else
            {

                // The pre-check service can refuse the login, for example while its own check is
                // still pending, and its message is shown as given.
                if (!LoginPreCheckService.CanLogin)
                {
                    MessageBoxEx.ShowError(View, LoginPreCheckService.ErrorMessage);
                    return;
                }
                
                // The current level must also be allowed for the device's present switch position;
                // the reason comes back through the out parameter.
                if (!LoginPreCheckService.CheckUserLevelInCombinationWithSwitchPosition(DeviceAuthorizationService.SwitchPosition, CurrentDeviceUserLevel, out string errorMessage))
                {
                    MessageBoxEx.ShowError(View, errorMessage);
                    return;
                }

                // Logs in with the device's current level and the typed password. A true Result
                // switches to stage two, and every other result falls through to the
                // wrong-password message.
                var response = await DeviceAuthorizationService.LoginAsync(DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel, CurrentLevelPassword);
                if (response.Result)
                {
                    CurrentLevelPasswordAccepted = true;
                    return;
                }

                MessageBoxEx.ShowError(SoftwareTexts.T_DeviceUserLevelWindow_PasswordWrong);
            }

        }


        /// <summary>
        /// The IsClosing guard makes repeated OK calls harmless. The notification message is sent
        /// before the base close, so listeners get the positive result while the window still
        /// exists.
        /// </summary>
        protected override void CloseOK()
        {
            if (IsClosing)
            {
                return;
            }
            
            IsClosing = true;
            Messenger.Default.Send(new NotificationMessage(this, "DialogResultTrueMessage"));
            base.CloseOK();
        }


        /// <summary>
        /// Cancel depends only on the busy state, not on the stage or the connection.
        /// </summary>
        protected override bool CloseCancelCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Once the current password is accepted, OK stays enabled even if the connection drops.
        /// The write itself will then report its own error.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            if (CurrentLevelPasswordAccepted)
            {
                return true;
            }
            
            return _physicalDeviceViewModel.IsConnected;
        }


        /// <summary>
        /// Sends a new user level and password to the device.
        /// </summary>
        /// <returns>True, if the password change has been successfull.</returns>
        private async Task<bool> ChangePasswordAsync()
        {
            try
            {
                // Re-validates all four inputs so HasErrors reflects the current values. This also
                // covers the selected level, whose setter never validates.
                UpdateValidation();
                if (HasErrors)
                {
                    MessageBoxEx.Show(View, SoftwareTexts.T_ChangePasswordWindowViewModel_InputStillIncomplete,
                        SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                // Send command
                var userLevelResponse = await _renlanixService.WriteUserLevelPasswordAsync(((byte) SelectedDeviceUserLevel.UserLevel), CurrentLevelPassword, NewPassword1);

                // Any service error is treated as failure; only an answer without error (a warning
                // at most) reaches the success message.
                if (userLevelResponse.ServiceProtocol.HasError)
                {
                    // Any error in the service protocol ends here with false, keeping the dialog
                    // open in stage two so the user can retry.
                    MessageBoxEx.Show(View,
                        SoftwareTexts.T_ChangePasswordWindowViewModel_ErrorWhileChangingPassword,
                        SoftwareTexts.T_Error,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                // Inform the user about the success
                MessageBoxEx.Show(View,
                    SoftwareTexts.T_ChangePasswordWindowViewModel_PasswordSuccessfullyChanged
                        .Replace("$USERLEVEL$", SelectedDeviceUserLevel.DisplayString.Text),
                    SoftwareTexts.T_ChangePasswordWindowViewModel_PasswordChanged,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);

                // Returning true makes ChangePassword call CloseOK.
                return true;

            }
            catch (Exception e)
            {
                // Let the error be handled at a higher stage
                throw;
            }
        }

        /// <summary>
        /// Each validation is followed by a change notification for its property, so bound views
        /// re-query their error state even when the value itself did not change.
        /// </summary>
        private void UpdateValidation()
        {
            ValidateSelectedUserLevel(_selectedDeviceUserLevel);
            RaisePropertyChanged(nameof(SelectedDeviceUserLevel));

            ValidateCurrentLevelPassword(CurrentLevelPassword);
            RaisePropertyChanged(nameof(CurrentLevelPassword));

            ValidateNewPassword1(_newPassword1);
            RaisePropertyChanged(nameof(NewPassword1));

            // Both new password fields are needed because the repetition check compares them.
            ValidateNewPassword2(_newPassword1, _newPassword2);
            RaisePropertyChanged(nameof(NewPassword2));
        }


        #region List Texts

        /// <summary>
        /// Shows the current level's display text with its numeric value in parentheses, or the "no
        /// valid level" text when there is no current level.
        /// </summary>
        public string CurrentDeviceUserLevelPasswordText
        {
            get
            {
                if (DeviceAuthorizationService.CurrentDeviceUserLevel != null)
                {
                    return SoftwareTexts.T_ChangeDevicePasswordWindow_PassworForCurrentDeviceLevel.Replace("$USERLEVEL$", $"{DeviceAuthorizationService.CurrentDeviceUserLevel.DisplayString.Text} ({DeviceAuthorizationService.CurrentDeviceUserLevel.Value})");
                }

                return SoftwareTexts.T_ChangeDevicePasswordWindow_PassworForCurrentDeviceLevel.Replace("$USERLEVEL$", SoftwareTexts.T_ChangePasswordWindowViewModel_NoValidUserLevelSelected);
            }
        }


        /// <summary>
        /// Re-raised by the SelectedDeviceUserLevel setter so the label follows the selection.
        /// </summary>
        public string NewDeviceUserLevelPasswordText
        {
            get
            {
                if (SelectedDeviceUserLevel != null)
                {
                    return SoftwareTexts.T_ChangeDevicePasswordWindow_NewsPasswordForDevicelevel.Replace("$USERLEVEL$", SelectedDeviceUserLevel.DisplayString.Text);
                }

                return SoftwareTexts.T_ChangeDevicePasswordWindow_NewsPasswordForDevicelevel.Replace("$USERLEVEL$", SoftwareTexts.T_ChangePasswordWindowViewModel_NoValidUserLevelSelected);
            }
        }


        #endregion


        public DeviceUserLevel SelectedDeviceUserLevel
        {
            get
            {
                return _selectedDeviceUserLevel;
            }
            set
            {
                // Set notifies only on an actual change, but the label notification below is
                // raised on every assignment.
                Set(nameof(SelectedDeviceUserLevel), ref _selectedDeviceUserLevel, value);
                RaisePropertyChanged(nameof(NewDeviceUserLevelPasswordText));
            }
        }

        public string CurrentLevelPassword
        {
            get
            {
                return _currentLevelPassword;
            }
            set
            {
                // An unchanged value returns early, skipping both validation and notification.
                if (value == _currentLevelPassword)
                {
                    return;
                }

                _currentLevelPassword = value;
                ValidateCurrentLevelPassword(_currentLevelPassword);
                RaisePropertyChanged(nameof(CurrentLevelPassword));
            }
        }

        public string NewPassword1
        {
            get
            {
                return _newPassword1;
            }
            set
            {
                if (value == _newPassword1)
                {
                    return;
                }

                _newPassword1 = value;
                ValidateNewPassword1(_newPassword1);
                // The repetition check depends on both fields, so changing the first one
                // re-validates the second. For example, typing "1234" into both and then changing
                // the first to "1235" flags a mismatch.
                ValidateNewPassword2(_newPassword1, _newPassword2);
                RaisePropertyChanged(nameof(NewPassword1));
            }
        }

        public string NewPassword2
        {
            get
            {
                return _newPassword2;
            }
            set
            {
                if (value == _newPassword2)
                {
                    return;
                }

                _newPassword2 = value;
                // Only the repetition is checked here, since the format rule applies to the first
                // field alone.
                ValidateNewPassword2(_newPassword1, _newPassword2);
                RaisePropertyChanged(nameof(NewPassword2));
            }
        }
        
        public bool ShowCancelButton
        {
            get
            {
                return _showCancelButton;
            }
            set
            {
                Set(nameof(ShowCancelButton), ref _showCancelButton, value);
            }
        }


        public string CancelButtonTitle
        {
            get
            {
                return _cancelButtonTitle;
            }
            set
            {
                Set(nameof(CancelButtonTitle), ref _cancelButtonTitle, value);
            }
        }

        /// <summary>
        /// The private setter means only ChangePassword and Back switch stages.
        /// </summary>
        public bool CurrentLevelPasswordAccepted
        {
            get
            {
                return _currentLevelPasswordAccepted;
            }
            private set
            {
                Set(nameof(CurrentLevelPasswordAccepted), ref _currentLevelPasswordAccepted, value);
            }
        }

        private void ValidateSelectedUserLevel(DeviceUserLevel deviceUserLevel)
        {
            SelectedUserLevelValidationResult.Clear();

            // A null selection or a level above the device's current level counts as invalid. The
            // comparison uses the enum ordering.
            if (deviceUserLevel == null || deviceUserLevel.UserLevel > DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel)
            {
                SelectedUserLevelValidationResult.Add(SoftwareTexts.T_ChangePasswordWindowViewModel_NoValidUserLevelSelected);
            }

            UpdateValidationErrors();
        }

        private void ValidateCurrentLevelPassword(string currentPassword)
        {
            CurrentPasswordValidationResult.Clear();

            if (string.IsNullOrEmpty(currentPassword))
            {
                CurrentPasswordValidationResult.Add(SoftwareTexts.T_ChangePasswordWindowViewModel_CurrentPasswordWasntInserted);
            }

            UpdateValidationErrors();
        }

        private void ValidateNewPassword1(string newPassword1)
        {
            var messages = new List<string>();
            // Matches one or more ASCII digits, so it rejects empty text, spaces, signs and
            // letters.
            var regex = new Regex("^[0-9]+$");
            // The device info must define one of the two lengths, otherwise validation throws
            // instead of reporting a message.
            if(!RenlanixDeviceInfoService.HasPasswordLengthOfFour && !RenlanixDeviceInfoService.HasPasswordLengthOfSix)
            {
                throw new InvalidOperationException("Length of password not set for product.");
            }
            // If both length flags are set, the four-digit rule wins. For example, "1234" passes
            // it, while "12a4" fails the regex and "12345" fails the length check.
            if (RenlanixDeviceInfoService.HasPasswordLengthOfFour)
            {
                if (string.IsNullOrEmpty(newPassword1) || newPassword1.Length != 4 || !regex.IsMatch(newPassword1))
                {
                    messages.Add(SoftwareTexts
                        .T_ChangePasswordWindowViewModel_PasswordHaveToBe4Numbers);
                }
            }
            else if (RenlanixDeviceInfoService.HasPasswordLengthOfSix)
            {
                if(string.IsNullOrEmpty(newPassword1) || newPassword1.Length != 6 || !regex.IsMatch(newPassword1))
                {
                    messages.Add(SoftwareTexts.T_ChangePasswordWindowViewModel_PasswordHaveToBe6Numbers);
                }
            }

            // Replaces any earlier messages, so at most one format message is present.
            NewPasswordValidationResult.ClearAndUpdate(messages);
            UpdateValidationErrors();
        }

        private void ValidateNewPassword2(string newPassword1, string newPassword2)
        {
            NewPasswordRepetitionValidationResult.Clear();

            // C# string comparison is ordinal, and two null fields count as identical, so the
            // initial empty state shows no mismatch.
            if (newPassword1 != newPassword2)
            {
                NewPasswordRepetitionValidationResult.Add(SoftwareTexts.T_ChangePasswordWindowViewModel_ThePasswordsAreNotIdentically);
            }

            UpdateValidationErrors();
        }

        private void UpdateValidationErrors()
        {
            // True if any of the four holders reports an error. ChangePasswordAsync refuses to
            // send while it is true.
            HasErrors = CurrentPasswordValidationResult.HasError ||
                        NewPasswordValidationResult.HasError ||
                        NewPasswordRepetitionValidationResult.HasError ||
                        SelectedUserLevelValidationResult.HasError;
        }

        public bool HasErrors
        {
            get
            {
                return _hasErrors;
            }
            private set
            {
                // Skips the notification when the aggregate did not change, because every
                // validator calls UpdateValidationErrors.
                if (value == _hasErrors)
                {
                    return;
                }

                _hasErrors = value;
                RaisePropertyChanged(nameof(HasErrors));
            }
        }
    }
}
