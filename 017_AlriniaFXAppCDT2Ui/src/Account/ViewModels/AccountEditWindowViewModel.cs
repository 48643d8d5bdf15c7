/*
 * Loads the signed-in user's profile from the cloud user when the view loads, exposes it as
 * bindable fields, and sends the edited values back as a new CloudUserData when OK is pressed.
 * IsBusy gates the commands. OK, closing and delete are enabled only while idle, and the Cancel
 * button only while busy. The Cancel button cancels the token source that each save creates.
 * Deleting the account asks for confirmation, deletes through the cloud user, logs out through the
 * user view model and closes the window. Construction fails unless the cloud user already holds
 * user data.
 */
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Text;
using System.Threading;
using System.Windows;
using Alrinia.Common.Cloud.Provider.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    /// <summary>
    /// View Model for the Account Edit Window
    /// </summary>
    public class AccountEditWindowViewModel : BaseWindowViewModel, ICancelableBusy
    {
        #region CTor

        /// <summary>
        /// CTor
        /// </summary>
        /// <param name="cloudUser"></param>
        /// <param name="userViewModel"></param>
        public AccountEditWindowViewModel(CloudUser cloudUser, UserViewModel userViewModel)
        {
            _cloudUser = cloudUser;
            _userViewModel = userViewModel;

            //Commands
            CancelButtonCommand = new RelayCommand(CancelRegistrationInProgress, () => IsBusy);
            DeleteAccountCommand = new RelayCommand(DeleteAccount, () => !IsBusy);
            // The check runs after the fields and commands are assigned. A cloud user without
            // UserData makes the constructor throw InvalidOperationException.
            if(cloudUser.UserData == null)
            {
                throw new InvalidOperationException("CloudProvider User is null");
            }
        }
        #endregion CTor

        #region Private Fields

        /// <summary>
        /// Source of the profile on load and target of the update, the delete, and the read that
        /// refreshes UserData.
        /// </summary>
        private readonly CloudUser _cloudUser;
        /// <summary>
        /// Used here only to run its LogoutCommand after a successful account deletion.
        /// </summary>
        private readonly UserViewModel _userViewModel;

        /// <summary>
        /// Created for each save and cancelled by the Cancel button; null before the first save.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        #endregion Private Fields

        #region Public Command

        /// <summary>
        /// Command that will triggered when Cancel button was clicked
        /// </summary>
        public System.Windows.Input.ICommand CancelButtonCommand { get; }

        #endregion Public Command

        #region Public Properties

        /// <summary>
        /// Unique Identification of the User
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Set to true when a save starts, together with the title, so the busy layer offers
        /// cancelling the save.
        /// </summary>
        private bool _showCancelButton;
        /// <summary>
        /// Defines if Cancel Button is Visible or not
        /// </summary>
        public bool ShowCancelButton
        {
            get => _showCancelButton;
            set => Set(() => ShowCancelButton, ref _showCancelButton, value);
        }

        private string _cancelButtonTitle;
        /// <summary>
        /// Title of Cancel Button
        /// </summary>
        public string CancelButtonTitle
        {
            get => _cancelButtonTitle;
            set => Set(() => CancelButtonTitle, ref _cancelButtonTitle, value);
        }

        /// <summary>
        /// Each profile property raises change notification through Set. All of them are filled
        /// from UserData in OnViewLoaded and copied into a new CloudUserData in CloseOK.
        /// </summary>
        private string _companyName;
        /// <summary>
        /// Property for the Company
        /// </summary>
        public string CompanyName
        {
            get => _companyName;
            set => Set(() => CompanyName, ref _companyName, value);
        }

        private string _companyStreet;
        /// <summary>
        /// Property for the Street of the Company
        /// </summary>
        public string CompanyStreet
        {
            get => _companyStreet;
            set => Set(() => CompanyStreet, ref _companyStreet, value);
        }

        private string _companyZipCode;
        /// <summary>
        /// Property for the Zip Code of the Company
        /// </summary>
        public string CompanyZipCode
        {
            get => _companyZipCode;
            set => Set(() => CompanyZipCode, ref _companyZipCode, value);
        }

        private string _companyCity;
        /// <summary>
        /// Property for the City of the Company
        /// </summary>
        public string CompanyCity
        {
            get => _companyCity;
            set => Set(() => CompanyCity, ref _companyCity, value);
        }

        private string _companyCountry;
        /// <summary>
        /// Property for the Country of the Company
        /// </summary>
        public string CompanyCountry
        {
            get => _companyCountry;
            set => Set(() => CompanyCountry, ref _companyCountry, value);
        }

        private string _firstName;
        /// <summary>
        /// Property for FirstName
        /// </summary>
        public string FirstName
        {
            get => _firstName;
            set => Set(() => FirstName, ref _firstName, value);
        }

        private string _lastName;
        /// <summary>
        /// Property for LastName
        /// </summary>
        public string LastName
        {
            get => _lastName;
            set => Set(() => LastName, ref _lastName, value);
        }

        /// <summary>
        /// PhoneNumber, CustomerNumber and Email are not checked by CheckUserInputBase, so they may
        /// be saved empty.
        /// </summary>
        private string _phoneNumber;
        /// <summary>
        /// Property for PhoneNumber
        /// </summary>
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => Set(() => PhoneNumber, ref _phoneNumber, value);
        }

        private string _customerNumber;
        /// <summary>
        /// Property for CustomerNumber
        /// </summary>
        public string CustomerNumber
        {
            get => _customerNumber;
            set => Set(() => CustomerNumber, ref _customerNumber, value);
        }

        private string _email;
        /// <summary>
        /// Property for Email
        /// </summary>
        public string Email
        {
            get => _email;
            set => Set(() => Email, ref _email, value);
        }

        /// <summary>
        /// Command to delete user account
        /// </summary>
        public RelayCommand DeleteAccountCommand { get; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Checks the seven required fields with IsNullOrEmpty, so a value of only spaces passes.
        /// It collects the labels of the empty ones into one error message, shows that message
        /// owned by the View, and returns true only when nothing is missing.
        /// </summary>
        public bool CheckUserInputBase()
        {
            var regError = false;

            var errorInfoStringBuilder = new StringBuilder();

            if (string.IsNullOrEmpty(CompanyName))
            {
                errorInfoStringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Company);
                regError = true;
            }
            // Each label after the company label is preceded by a newline. Example: if only Street
            // and City are empty, the builder holds "\nStreet\nCity", so the list starts with a
            // newline.
            if (string.IsNullOrEmpty(CompanyStreet))
            {
                errorInfoStringBuilder.Append('\n');
                errorInfoStringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Street);
                regError = true;
            }
            if (string.IsNullOrEmpty(CompanyZipCode))
            {
                errorInfoStringBuilder.Append('\n');
                errorInfoStringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Zip);
                regError = true;
            }
            if (string.IsNullOrEmpty(CompanyCity))
            {
                errorInfoStringBuilder.Append('\n');
                errorInfoStringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_City);
                regError = true;
            }
            if (string.IsNullOrEmpty(CompanyCountry))
            {
                errorInfoStringBuilder.Append('\n');
                errorInfoStringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Country);
                regError = true;
            }
            if (string.IsNullOrEmpty(FirstName))
            {
                errorInfoStringBuilder.Append('\n');
                errorInfoStringBuilder.Append(SoftwareTexts.T_RegistrationScreen_FirstName_3352);
                regError = true;
            }
            if (string.IsNullOrEmpty(LastName))
            {
                errorInfoStringBuilder.Append('\n');
                errorInfoStringBuilder.Append(SoftwareTexts.T_RegistrationScreen_LastName_3353);
                regError = true;
            }

            if (regError)
            {
                // Inserting at index 0 in reverse order puts the heading first, then two newlines,
                // then the collected labels.
                errorInfoStringBuilder.Insert(0, '\n');
                errorInfoStringBuilder.Insert(0, '\n');
                errorInfoStringBuilder.Insert(0, SoftwareTexts.T_AccountEditWindowViewModel_FollowingFieldsAreEmpty);

                MessageBoxEx.ShowError(this.View, errorInfoStringBuilder.ToString());
            }

            return !regError;
        }

        #endregion Public Methods

        #region Overrides
        /// <summary>
        /// Gets called when View Loaded
        /// </summary>
        protected override async void OnViewLoaded()
        {
            // Shows the loading message and keeps the window busy until the fresh user data has
            // been read and copied into the fields.
            BusyMessage = SoftwareTexts.T_WebScreen_Loading_3447;
            IsBusy = true;

            try
            {
                var result = await _cloudUser.ReadUserData();

                // A failed read shows the result's text and returns with the fields left at their
                // previous values. IsBusy is cleared here because the return skips the final
                // reset.
                if(result.HasError)
                {
                    IsBusy = false;
                    MessageBoxEx.ShowError(this.View, result.Result.GetText());
                    return;
                }

                // Copies happen after the await, so they take whatever ReadUserData left in
                // _cloudUser.UserData. Id is kept for the save.
                Id = _cloudUser.UserData.Id;
                CompanyName = _cloudUser.UserData.Company;
                CompanyStreet = _cloudUser.UserData.Street;
                CompanyZipCode = _cloudUser.UserData.ZipCode;
                CompanyCity = _cloudUser.UserData.City;
                CompanyCountry = _cloudUser.UserData.Country;
                FirstName = _cloudUser.UserData.GivenName;
                LastName = _cloudUser.UserData.Surname;
                PhoneNumber = _cloudUser.UserData.Phone;
                Email = _cloudUser.UserData.Email;
                CustomerNumber = _cloudUser.UserData.CustomerNumber;
            }
            catch(Exception ex)
            {
                IsBusy = false;
                MessageBoxEx.ShowError(ex);
            }

            // Clears busy after a successful load and after the exception path, which has already
            // cleared it.
            IsBusy= false;
        }

        /// <summary>
        /// Validates the input first. It builds the update from the current properties and the Id
        /// taken at load, then runs the save as a cancelable busy operation. Only a result without
        /// error shows the success message and closes with OK. An error result or an exception is
        /// shown and the window stays open.
        /// </summary>
        protected override async void CloseOK()
        {
            if (!CheckUserInput())
            {
                return;
            }

            var cloudUserData = new CloudUserData
            {
                City = CompanyCity,
                Company = CompanyName,
                Country = CompanyCountry,
                CustomerNumber = CustomerNumber,
                Email = Email,
                GivenName = FirstName,
                Id = Id,
                Phone = PhoneNumber,
                Street = CompanyStreet,
                Surname = LastName,
                ZipCode = CompanyZipCode
            };

            // These values feed the ICancelableBusy members that go with the busy state started
            // just below.
            BusyMessage = SoftwareTexts.T_AccountEditWindowViewModel_TheChangedUserProfileIsSavedPleaseWait;
            ShowCancelButton = true;
            CancelButtonTitle = SoftwareTexts.T_Cancel;

            IsBusy= true;

            try
            {
                // A new source is made for every save, so the Cancel button only affects the save
                // in progress.
                _cancellationTokenSource = new CancellationTokenSource();
                var result = await _cloudUser.UpdateUserDataAsync(cloudUserData, _cancellationTokenSource.Token);

                // IsBusy is cleared before any message. When the window stays open, OK, close and
                // delete are available again.
                IsBusy= false;

                if (result.HasError)
                {
                    MessageBoxEx.ShowError(this.View, result.Result.GetText());
                }
                else
                {
                    MessageBoxEx.ShowInfo(this.View, SoftwareTexts.T_AccountEditWindowViewModel_UserProfileSuccessfullyChanged, SoftwareTexts.T_UserProfileChanged);
                    base.CloseOK();
                }
            }
            catch(Exception ex)
            {
                IsBusy = false;
                MessageBoxEx.ShowError(ex);
            }
        }

        /// <summary>
        /// OK and closing are blocked while loading, saving or deleting. A running save can only be
        /// stopped through CancelButtonCommand.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            return !IsBusy;
        }

        protected override bool CloseCancelCanExecute()
        {
            return !IsBusy;
        }

        #endregion Overrides

        #region Private Methods

        /// <summary>
        /// Asks first, with No as the default answer, and continues only on Yes. The delete uses
        /// CancellationToken.None, so the Cancel button does not stop it. On success it logs out
        /// before showing the message and closing the view. Any exception shows the delete error
        /// message instead.
        /// </summary>
        private async void DeleteAccount()
        {
            var question = MessageBoxEx.ShowQuestion(this.View, SoftwareTexts.AppConfirmDeleteUserAccount, SoftwareTexts.T_SettingsUserAccountScreen_DeleteUserAccount_3475, System.Windows.MessageBoxResult.No, MessageBoxImage.Exclamation, MessageBoxButton.YesNo);
            if (question != MessageBoxResult.Yes)
                return;

            IsBusy = true;
            try
            {
                await _cloudUser.DeleteUserAccountAsync(CancellationToken.None);
                IsBusy = false;
                _userViewModel.LogoutCommand.Execute(null);
                MessageBoxEx.ShowInfo(this.View, SoftwareTexts.DeleteAccountSuccessful);
                View.Close();
            }
            catch (Exception)
            {
                IsBusy = false;
                MessageBoxEx.ShowInfo(this.View, SoftwareTexts.DeleteAccountError);
                return;
            }
        }

        /// <summary>
        /// Cancels the most recent save's token. It does nothing before the first save, while the
        /// source is still null.
        /// </summary>
        private void CancelRegistrationInProgress()
        {
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Returns the same value as CheckUserInputBase.
        /// </summary>
        private bool CheckUserInput()
        {
            if (!CheckUserInputBase())
            {
                return false;
            }

            return true;
        }

        #endregion Private Methods
    }
}
