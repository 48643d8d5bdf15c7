/*
 * Collects the data for a new cloud account and sends it to the user service to register it. Each
 * bound property stores its value through the base class's Set. When OK is pressed, CloseOK runs
 * CheckUserInput, which first calls CheckUserInputBase for the required fields. If the checks
 * pass, CloseOK builds a CloudUserData object and awaits UserService.RegisterUser with a fresh
 * cancellation token. While that call runs, IsBusy blocks OK and Cancel and enables the cancel
 * command, which signals the shared token source. Two further commands show the privacy policy and
 * terms of use through LegalTextsService.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Client.Modules.Utils.FX.Logic.Email;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    public class AccountRegistrationWindowViewModel : BaseWindowViewModel, ICancelableBusy
    {
        #region Fields

        private readonly UserService _userService;
        /// <summary>
        /// Replaced with a new source on each registration attempt in CloseOK; it stays null until
        /// the first attempt, which is why the cancel method uses a null-conditional call.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private readonly LegalTextsService _legalTextsService;
        private bool _showCancelButton;
        private string _cancelButtonTitle;
        private string _companyName;
        private string _companyStreet;
        private string _companyZipCode;
        private string _companyCity;
        private string _companyCountry;
        private Title _selectedTitle;
        private string _firstName;
        private string _lastName;
        private string _phoneNumber;
        private string _customerNumber;
        private string _email;
        private bool _dataPrivacyStatementAccepted;
        private bool _termsOfUseAccepted;
        private string _password1;
        private string _password2;

        #endregion

        #region Commands

        public ICommand CancelButtonCommand { get; set; }
        public RelayCommand ShowTermsOfUseCommand { get; }
        public RelayCommand ShowDataPrivacyStatementCommand { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// The user service is passed in, while the legal texts service comes from the
        /// ViewModelLocator singleton, so that locator must be set up before this view model is
        /// built.
        /// </summary>
        public AccountRegistrationWindowViewModel(UserService userServiceService)
        {
            _userService = userServiceService;

            _legalTextsService = ViewModelLocator.Instance.LegalTextsService;

            ShowTermsOfUseCommand = new RelayCommand(ShowTermsOfUse);
            ShowDataPrivacyStatementCommand = new RelayCommand(ShowDataPrivacyStatement);

            // The cancel command can run only while IsBusy is true; the RelayCommand asks this
            // predicate again whenever WPF re-queries its commands.
            CancelButtonCommand = new RelayCommand(CancelRegistrationInProgress, () => IsBusy);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Signals the token that was handed to the running RegisterUser call; if no registration
        /// has started yet, this does nothing.
        /// </summary>
        private void CancelRegistrationInProgress() {
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Runs as async void: validation errors show a message and leave the window open, and only
        /// a successful registration reaches base.CloseOK, which closes the window.
        /// </summary>
        protected override async void CloseOK()
        {
            if (!CheckUserInput())
            {
                return;
            }

            CloudUserData cloudUserData;
            try {
                // Combines the customer number and the company into one value, for example "12345"
                // and "Shop" give "12345 / Shop". An empty customer number sends the company name
                // alone, which CheckUserInputBase has already required to be non-empty.
                string customerNumber;
                if (!string.IsNullOrEmpty(CustomerNumber)) {
                    customerNumber = CustomerNumber;
                    if (!string.IsNullOrEmpty(CompanyName)) {
                        customerNumber += " / " + CompanyName;
                    }
                }
                else {
                    customerNumber = CompanyName;
                }
                
                // The title is sent as its enum member name. The language is "de" only when the
                // current language is German; every other language sends "en".
                cloudUserData = new CloudUserData()
                {
                    Email = Email,
                    NewPassword = Password1,
                    Title = SelectedTitle.ToString(),
                    Surname = LastName,
                    GivenName = FirstName,
                    Street = CompanyStreet,
                    ZipCode = CompanyZipCode,
                    City = CompanyCity,
                    Country = CompanyCountry,
                    Phone = PhoneNumber,
                    Language = LocalizationService.Instance.CurrentLanguage == LanguageType.German ? "de" : "en",
                    CustomerNumber = customerNumber
                };
            }
            catch (Exception e) {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccurred_4442 + " " + e.Message);
                return;
            }

            // The busy message and cancel button are set up before IsBusy turns on. The token
            // source is created before the await, so the cancel command can reach the request that
            // is running.
            BusyMessage = SoftwareTexts.T_AccountRegistrationWindowViewModel_RegistrationIsBeingExecutedPleaseWait;
            ShowCancelButton = true;
            CancelButtonTitle = SoftwareTexts.T_Cancel;
            IsBusy = true;
            _cancellationTokenSource = new CancellationTokenSource();
            var cloudResult = await _userService.RegisterUser(cloudUserData, _cancellationTokenSource.Token);
            IsBusy = false;

            // Any result other than OK shows the text from GetText and keeps the window open, so
            // the user can change the input and try again.
            if (cloudResult != ECloudResult.OK)
            {
                MessageBoxEx.ShowError(View, cloudResult.GetText());
            }
            else
            {
                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_AccountEditWindowViewModel_TheRegistrationWasSuccessful);
                base.CloseOK();
            }
        }

        /// <summary>
        /// Blocking OK while busy stops a second registration from starting during the await.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Blocking Cancel while busy keeps the window open until the request returns or is
        /// cancelled through CancelButtonCommand.
        /// </summary>
        protected override bool CloseCancelCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so each attempt shows at most
        /// one message. The order is: required fields, email, password presence, password pattern,
        /// repetition, equality, then both consents.
        /// </summary>
        private bool CheckUserInput()
        {
            if (!CheckUserInputBase())
            {
                return false;
            }

            // The address is trimmed only for this check; the untrimmed Email is the value sent in
            // CloudUserData.
            if (string.IsNullOrEmpty(Email) || !EmailOverMapi.IsValidEmail(Email.Trim()))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_GivenMailAddressIsInvalid);
                return false;
            }

            if (string.IsNullOrEmpty(Password1))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_NoNewPasswordGiven);
                return false;
            }

            // The password must be 8 to 16 characters long and use at least three of four kinds:
            // lower case, upper case, digit, or other non-alphanumeric. Every character must come
            // from the listed set, and a dot is allowed only when '@' does not follow it. For
            // example, "Passw0rd" passes (lower, upper, digit, 8 long), while "abcdefgh" fails and
            // so does any password with a space.
            const string pattern = @"^((?=.*[a-z])(?=.*[A-Z])(?=.*\d)|(?=.*[a-z])(?=.*[A-Z])(?=.*[^A-Za-z0-9])|(?=.*[a-z])(?=.*\d)(?=.*[^A-Za-z0-9])|(?=.*[A-Z])(?=.*\d)(?=.*[^A-Za-z0-9]))([A-Za-z\d@#$%^&*\-_+=[\]{}|\\:',?/`~""();!]|\.(?!@)){8,16}$";
            if (Password1 != null && !Regex.IsMatch(Password1, pattern))
            {
                // The $CRITERIA$ placeholder in the message is replaced by a line break and the
                // criteria text.
                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_GivenPasswordDoesNotMatchTheCriteria.Replace("$CRITERIA$",
                        "\n" + SoftwareTexts.T_AlriniaCloudPasswordCriteria));
                return false;
            }

            if (string.IsNullOrEmpty(Password2))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_NoRepetitionOfTheNewPasswordSpecified);
                return false;
            }

            // This is an ordinal, case-sensitive comparison, so "Abc" and "abc" count as
            // different.
            if (Password1 != Password2)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_ChangePasswordWindowViewModel_ThePasswordsAreNotIdentically);
                return false;
            }

            if (!DataPrivacyStatementAccepted)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RegistrationScreen_YouMustAcceptThePrivacyPolicy_3665);
                return false;
            }

            if (!TermsOfUseAccepted)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RegistrationScreen_YouMustAcceptTheTermsOfUseToP_3358);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check the entered company input
        /// </summary>
        public bool CheckUserInputBase()
        {
            // Unlike CheckUserInput, this collects every missing field before showing anything, so
            // the user sees all gaps in one message. It covers the company address, the salutation
            // and both names, and because it is public it can be called on its own.
            var emptyFieldWasDetected = false;
            var stringBuilder = new StringBuilder();
            if (string.IsNullOrEmpty(CompanyName))
            {
                stringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Company);
                emptyFieldWasDetected = true;
            }

            if (string.IsNullOrEmpty(CompanyStreet))
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Street);
                emptyFieldWasDetected = true;
            }

            if (string.IsNullOrEmpty(CompanyZipCode))
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Zip);
                emptyFieldWasDetected = true;
            }

            if (string.IsNullOrEmpty(CompanyCity))
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_City);
                emptyFieldWasDetected = true;
            }

            if (string.IsNullOrEmpty(CompanyCountry))
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_AccountEditWindowViewModel_Country);
                emptyFieldWasDetected = true;
            }

            // Title.None counts as no salutation chosen, the same as an empty text field.
            if (SelectedTitle == Title.None)
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_UserRegistrationSalutation);
                emptyFieldWasDetected = true;
            }

            if (string.IsNullOrEmpty(FirstName))
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_RegistrationScreen_FirstName_3352);
                emptyFieldWasDetected = true;
            }

            if (string.IsNullOrEmpty(LastName))
            {
                stringBuilder.Append('\n');
                stringBuilder.Append(SoftwareTexts.T_RegistrationScreen_LastName_3353);
                emptyFieldWasDetected = true;
            }

            // Each insert at index 0 pushes the earlier ones back, so the heading comes first,
            // followed by the line breaks and then the labels in field order. For example, empty
            // Street and City give the heading and then "Street" and "City" on separate lines.
            if (emptyFieldWasDetected)
            {
                stringBuilder.Insert(0, '\n');
                stringBuilder.Insert(0, '\n');
                stringBuilder.Insert(0, SoftwareTexts.T_AccountEditWindowViewModel_FollowingFieldsAreEmpty);
                MessageBoxEx.ShowError(View, stringBuilder.ToString());
            }

            return !emptyFieldWasDetected;
        }

        /// <summary>
        /// Shows the privacy policy in the current culture, owned by View and without accept
        /// buttons. Acceptance is tracked only through DataPrivacyStatementAccepted.
        /// </summary>
        private void ShowDataPrivacyStatement()
        {
            _legalTextsService.ShowPrivacyPolicyNoButtons(LocalizationService.Instance.CurrentCulture, View);
        }

        /// <summary>
        /// Shows the terms of use the same way, and acceptance lives only in TermsOfUseAccepted.
        /// </summary>
        private void ShowTermsOfUse()
        {
            _legalTextsService.ShowTermsOfUseNoButtons(LocalizationService.Instance.CurrentCulture, View);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set in CloseOK when a registration starts and not reset afterwards, so it stays true for
        /// later attempts.
        /// </summary>
        public bool ShowCancelButton
        {
            get => _showCancelButton;
            set => Set(nameof(ShowCancelButton), ref _showCancelButton, value);
        }

        public string CancelButtonTitle
        {
            get => _cancelButtonTitle;
            set => Set(nameof(CancelButtonTitle), ref _cancelButtonTitle, value);
        }

        public string CompanyName
        {
            get => _companyName;
            set => Set(nameof(CompanyName), ref _companyName, value);
        }
        public string CompanyStreet
        {
            get => _companyStreet;
            set => Set(nameof(CompanyStreet), ref _companyStreet, value);
        }
        public string CompanyZipCode
        {
            get => _companyZipCode;
            set => Set(nameof(CompanyZipCode), ref _companyZipCode, value);
        }
        public string CompanyCity
        {
            get => _companyCity;
            set => Set(nameof(CompanyCity), ref _companyCity, value);
        }
        public string CompanyCountry
        {
            get => _companyCountry;
            set => Set(nameof(CompanyCountry), ref _companyCountry, value);
        }
        public Title SelectedTitle
        {
            get => _selectedTitle;
            set => Set(nameof(SelectedTitle), ref _selectedTitle, value);
        }
        public string FirstName
        {
            get => _firstName;
            set => Set(nameof(FirstName), ref _firstName, value);
        }
        public string LastName
        {
            get => _lastName;
            set => Set(nameof(LastName), ref _lastName, value);
        }
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => Set(nameof(PhoneNumber), ref _phoneNumber, value);
        }

        public string CustomerNumber
        {
            get => _customerNumber;
            set => Set(nameof(CustomerNumber), ref _customerNumber, value);
        }

        public string Email
        {
            get => _email;
            set => Set(nameof(Email), ref _email, value);
        }

        public bool DataPrivacyStatementAccepted
        {
            get => _dataPrivacyStatementAccepted;
            set => Set(nameof(DataPrivacyStatementAccepted), ref _dataPrivacyStatementAccepted, value);
        }

        public bool TermsOfUseAccepted
        {
            get => _termsOfUseAccepted;
            set => Set(nameof(TermsOfUseAccepted), ref _termsOfUseAccepted, value);
        }

        /// <summary>
        /// Both password entries are held as plain strings; only Password1 is sent, and Password2
        /// is used only for the equality check.
        /// </summary>
        public string Password1
        {
            get => _password1;
            set => Set(nameof(Password1), ref _password1, value);
        }

        public string Password2
        {
            get => _password2;
            set => Set(nameof(Password2), ref _password2, value);
        }

        #endregion
    }
}
