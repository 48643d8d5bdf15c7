/*
 * Drives the dialog in which a user enters an unlock code for a function, a user level or one
 * parameter of the connected device. The first constructor fills the function list and lets the
 * user choose the kind of unlock. The second fixes one parameter ID and disables that choice, and
 * both call Init first to get the device services and the trimmed serial and order numbers.
 * CloseOK validates on the device when the device reports support for that, and through
 * UnlockCodeService otherwise. Both paths return false after an error or a cancelled parameter
 * editor, which leaves the dialog open. A separate command opens a service request asking for a
 * quote.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Cloud.ServiceRequest;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Models;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using System.Linq;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Views;
using Alrinia.Common.Cloud.Provider.DataContracts;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using System;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels
{
    public class EnterUnlockCodeViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Source of the device services taken in Init; it is also used for device authorization
        /// and for opening the parameter editor.
        /// </summary>
        private PhysicalDeviceViewModel _physicalDeviceViewModel;
        private RenlanixService _renlanixService;
        private RenlanixDeviceInfoService _renlanixDeviceInfoService;

        /// <summary>
        /// The chosen function is kept as the ID text of its parameter. This text is parsed as a
        /// number when the validation, the write or the service request runs, so it must hold
        /// digits.
        /// </summary>
        private string _selectedFunctionParameterId;
        private string _serialNumber;
        private string _orderNumber;
        private string _unlockCode;

        /// <summary>
        /// Kind-of-unlock flags bound to the view, and each constructor sets one of them to true.
        /// Validation checks user level first, then function, then parameter, while the
        /// service-request methods check function first. With no flag set, both validation paths
        /// return false.
        /// </summary>
        private bool _functionButtonChecked;
        private bool _userLevelButtonChecked;
        private bool _parameterButtonChecked;

        /// <summary>
        /// Chosen user level: its Tag feeds MapToUserLevel and the service-request check, and its
        /// Value is the item tag sent for validation and statistics.
        /// </summary>
        private TranslatableValueDisplayItem<string, EUserLevelUnlockCode> _selectedUserLevel;
        /// <summary>
        /// Parameter ID as decimal text, set by the parameter constructor; it must parse as uint
        /// for either validation path to go on.
        /// </summary>
        private string _parameterText;
        /// <summary>
        /// True for the function constructor and false for the parameter one, so the bound view can
        /// lock the choice of unlock kind.
        /// </summary>
        private bool _selectionEnabled;
        /// <summary>
        /// Created once in Init with the cloud user's access-token method, and used to validate
        /// codes on devices without device-side validation.
        /// </summary>
        private UnlockCodeService _unlockCodeService;
        private RelayCommand _openServiceCaseCommand;

        public string SelectedFunctionParameterId
        {
            get => _selectedFunctionParameterId;
            set => Set(ref _selectedFunctionParameterId, value);
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set => Set(ref _serialNumber, value);
        }

        public string OrderNumber
        {
            get => _orderNumber;
            set => Set(ref _orderNumber, value);
        }

        public string UnlockCode
        {
            get => _unlockCode;
            set => Set(ref _unlockCode, value);
        }

        public bool FunctionButtonChecked
        {
            get => _functionButtonChecked;
            set => Set(ref _functionButtonChecked, value);
        }

        public bool UserLevelButtonChecked
        {
            get => _userLevelButtonChecked;
            set => Set(ref _userLevelButtonChecked, value);
        }

        public bool ParameterButtonChecked
        {
            get => _parameterButtonChecked;
            set => Set(ref _parameterButtonChecked, value);
        }

        public TranslatableValueDisplayItem<string, EUserLevelUnlockCode> SelectedUserLevel
        {
            get => _selectedUserLevel;
            set => Set(ref _selectedUserLevel, value);
        }

        public string ParameterText
        {
            get => _parameterText;
            set => Set(ref _parameterText, value);
        }

        public bool SelectionEnabled
        {
            get => _selectionEnabled;
            set => Set(ref _selectionEnabled, value);
        }

        /// <summary>
        /// Built on first use and then cached; its CanExecute is CanOpenServiceCaseDialog.
        /// </summary>
        public RelayCommand OpenServiceCaseDialogCommand => _openServiceCaseCommand ?? (_openServiceCaseCommand = _openServiceCaseCommand =
            new RelayCommand(OpenServiceCaseDialog, CanOpenServiceCaseDialog));

        /// <summary>
        /// Unlockable functions, filled only by the first constructor; the list stays empty for the
        /// parameter constructor.
        /// </summary>
        public ObservableCollection<TranslatableValueDisplayItem<string>> Functions { get; } =
            new ObservableCollection<TranslatableValueDisplayItem<string>>();

        /// <summary>
        /// Init must come first because the function list is filled from the device service that
        /// Init stores. The first user level is preselected so CloseOKCanExecute passes in
        /// user-level mode. If that first item is not of the two-argument item type, the as cast
        /// yields null and OK stays disabled in that mode.
        /// </summary>
        public EnterUnlockCodeViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            Init(physicalDeviceViewModel);
            CalcUnlockCodeViewModel.FillListWithUnlockFunctions(_renlanixService.DataDefinitionServiceRenlanix, Functions);
            FunctionButtonChecked = true;
            SelectedUserLevel = CalcUnlockCodeViewModel.UserLevelItems.First() as TranslatableValueDisplayItem<string, EUserLevelUnlockCode>;
            SelectionEnabled = true;
        }

        /// <summary>
        /// Fixes the unlock to one parameter; for example, ID 1234 gives ParameterText "1234".
        /// Functions stays empty and SelectedUserLevel stays null, since no other mode is selected.
        /// </summary>
        public EnterUnlockCodeViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, ushort parameterId)
        {
            Init(physicalDeviceViewModel);
            ParameterText = parameterId.ToString();
            ParameterButtonChecked = true;
            SelectionEnabled = false;
        }

        /// <summary>
        /// Enables OK only when the code is not empty and, in function or user-level mode,
        /// something is selected. Parameter mode adds no check here; a non-numeric ParameterText is
        /// rejected later, during validation.
        /// </summary>
        protected override bool CloseOKCanExecute()
        {
            if (string.IsNullOrEmpty(UnlockCode))
            {
                return false;
            }

            if (FunctionButtonChecked && string.IsNullOrEmpty(SelectedFunctionParameterId))
            {
                return false;
            }

            if (UserLevelButtonChecked && SelectedUserLevel == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs as async void from the OK action, so the base close happens only after validation
        /// finishes. On any false result the method returns before the success message and before
        /// base.CloseOK, which leaves the dialog open for another try.
        /// </summary>
        protected override async void CloseOK()
        {
            if (_renlanixDeviceInfoService.IsUnlockCodeValidationSupported)
            {
                if (!await ValidateAndExecuteSixDigitCode())
                {
                    return;
                }
            }
            else
            {
                if (!await ValidateAndExecuteFourDigitCode())
                {
                    return;
                }
            }

            MessageBoxEx.ShowInfo(View, SoftwareTexts.T_UnlockParameterDialog_UnlockWasSuccessful);

            base.CloseOK();
        }

        /// <summary>
        /// Builds an English request text for the selected mode and opens a service request window
        /// for this device's serial number, with case type REPAIR. With no mode set, the text stays
        /// empty.
        /// </summary>
        private void OpenServiceCaseDialog()
        {
            string text = string.Empty;

            if (FunctionButtonChecked)
            {
                // The function name is looked up in English for the data object whose ID is the
                // parsed function ID, using the alternative text type of the device's product
                // type. uint.Parse throws on text that is not a number.
                string functionName = LocalizationService.Instance.GetDataObjectSoftwareText(DataObjectHelper.GetPRMIdentifier(uint.Parse(SelectedFunctionParameterId)), TextHelper.GetAlternativeTextType(_renlanixService.DeviceProductType), System.Globalization.CultureInfo.GetCultureInfo("en"));
                text = "Please provide the quotation and the unlock code for the '" + functionName + "'.";
            }
            else if (UserLevelButtonChecked)
            {
                text = string.Format("Please provide the quotation and the unlock code for the user level '{0}'.", SelectedUserLevel.TranslatableString);
            }
            else if (ParameterButtonChecked)
            {
                text = "Please provide the quotation and the unlock code for the parameter with ID 'PRM_" + ParameterText + "'.";
            }

            var viewModel = new ServiceRequestDialogViewModel(ViewModelLocator.Instance.Settings, new List<string> {SerialNumber } ,"Request quote for unlock code", text, ServiceCaseType.REPAIR);
            
            WindowHelper.ShowWindow(View, new ServiceRequestDialog(), viewModel, "UnlockCodeServiceCaseWindow");
        }

        /// <summary>
        /// In user-level mode, only the Service level may request a quote; a null selection yields
        /// false through the null-conditional.
        /// </summary>
        private bool CanOpenServiceCaseDialog()
        {
            if (FunctionButtonChecked)
            {
                return !string.IsNullOrEmpty(SelectedFunctionParameterId);
            }
            else if (UserLevelButtonChecked)
            {
                return SelectedUserLevel?.Tag == EUserLevelUnlockCode.Service;
            }
            else if (ParameterButtonChecked)
            {
                return !string.IsNullOrEmpty(ParameterText);
            }

            return false;
        }

        /// <summary>
        /// Validates on the device. The code must parse as an unsigned number: "123456" becomes
        /// 123456, while "12a" or empty text shows the invalid-code message. Each mode sends its
        /// own validation write and runs its follow-up step when the response has no error. The
        /// shared check below then turns any error or warning into a message and false. Success
        /// sends a statistics event with the serial number and the item tag.
        /// </summary>
        private async Task<bool> ValidateAndExecuteSixDigitCode()
        {
            if (!uint.TryParse(UnlockCode, out uint unlockCodeNumber))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_UnlockFunctionDialog_EnteredEnableCodeIsInvalid_922);
                return false;
            }

            string itemTag;
            AppResponse response;

            if (UserLevelButtonChecked)
            {
                // The level is mapped once and used both for the validation write and, on success,
                // to force the device's level selection.
                byte userLevelByte = MapToUserLevel(SelectedUserLevel.Tag);
                itemTag = SelectedUserLevel.Value;
                response = await _renlanixService.WriteUserLevelValidationAsync(unlockCodeNumber, userLevelByte);

                if (!response.Error)
                {
                    _physicalDeviceViewModel.DeviceAuthorizationService.ForceSelectDeviceLevel(userLevelByte);
                }
            }
            else if (FunctionButtonChecked)
            {
                itemTag = SelectedFunctionParameterId;
                response = await _renlanixService.WriteFunctionValidationAsync(unlockCodeNumber, uint.Parse(itemTag));

                if (!response.Error)
                {
                    // refresh parameter values, because they contain hidden items
                    MenuItemFolder menu = (MenuItemFolder)_physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix.MenuRepository.Get("DIS_179");

                    // Each child data object of the folder is re-read in turn, and each read is
                    // awaited before the next starts.
                    foreach (MenuItemDataObject item in menu.AllChildrenDataObject)
                    {
                        await item.DataObject.ReadValueAsync();
                    }
                }
            }
            else if (ParameterButtonChecked)
            {
                // A non-numeric parameter text ends this path with false and no message, so the
                // dialog stays open without feedback.
                if (!uint.TryParse(ParameterText, out uint paramterId))
                {
                    return false;
                }

                itemTag = ParameterText;
                response = await _renlanixService.WriteParameterValidationAsync(unlockCodeNumber, paramterId);

                // The editor opens only when the device reported neither an error nor a warning,
                // and it gets the numeric code so its own write can carry it. Cancelling the
                // editor returns false before the statistics event.
                if (!response.ServiceProtocol.HasErrorOrWarning)
                {
                    // open param setter
                    var viewModel = new ParameterValueViewModel(_physicalDeviceViewModel, paramterId, unlockCodeNumber);
                    var window = new ParameterValueWindow();

                    if (!WindowHelper.ShowWindowModal(View, window, viewModel))
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            // This check covers all three modes. A response that carries only a warning still ran
            // the no-error follow-up steps above, yet it returns false here.
            if (response.ServiceProtocol.HasErrorOrWarning)
            {
                // This error code is shown as an invalid unlock code; any other error shows the
                // display text built from the protocol's own message.
                if (response.ServiceProtocol.Error == ServiceError.MOTIION_DATA_INVALID)
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_UnlockFunctionDialog_EnteredEnableCodeIsInvalid_922);
                }
                else
                {
                    MessageBoxEx.ShowError(View, response.ServiceProtocol.Error.GetDisplayText(response.ServiceProtocol.ErrorMessage));
                }
                return false;
            }

            AlriniaStatisticsLogger.SendEvent(new EnableFunctionEvent(SerialNumber, itemTag));
            return true;
        }

        /// <summary>
        /// Validates through UnlockCodeService, then performs the unlock itself; errorHandling true
        /// means failure throughout. User-level and parameter codes are checked against the order
        /// number, and function codes against the serial number, each with its item tag. In the
        /// second step, user-level mode logs in with the mapped level and function mode writes "1"
        /// to the function's parameter. Parameter mode has no second step, because the editor
        /// opened here writes the value.
        /// </summary>
        private async Task<bool> ValidateAndExecuteFourDigitCode()
        {
            string itemTag;
            bool errorHandling;

            if (UserLevelButtonChecked)
            {
                itemTag = SelectedUserLevel.Value;
                errorHandling = !await _unlockCodeService.ValidateUnlockCode(_renlanixService.DeviceProductType, UnlockCode, OrderNumber, itemTag);
            }
            else if (FunctionButtonChecked)
            {
                itemTag = SelectedFunctionParameterId;
                errorHandling = !await _unlockCodeService.ValidateUnlockCode(_renlanixService.DeviceProductType, UnlockCode, SerialNumber, itemTag);
            }
            else if (ParameterButtonChecked)
            {
                itemTag = ParameterText;

                // Parsed before the service call, so a non-numeric ID returns false without
                // validating or showing a message.
                if (!uint.TryParse(itemTag, out uint paramterId))
                {
                    return false;
                }

                errorHandling = !await _unlockCodeService.ValidateUnlockCode(_renlanixService.DeviceProductType, UnlockCode, OrderNumber, itemTag);

                // open param setter
                if (!errorHandling)
                {
                    // Opened before the shared error check and without an unlock code, so the
                    // editor holds 0 as its code.
                    var viewModel = new ParameterValueViewModel(_physicalDeviceViewModel, paramterId);
                    var window = new ParameterValueWindow();

                    if (!WindowHelper.ShowWindowModal(View, window, viewModel))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // should not happen
                return false;
            }

            // Reached when validation failed in any mode; it shows the invalid-code message.
            if (errorHandling)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_UnlockFunctionDialog_EnteredEnableCodeIsInvalid_922);
                return false;
            }

            // execute command
            if (UserLevelButtonChecked)
            {
                string pwd = "";

                // Levels other than ALRINIA and Service log in with an empty password.
                if (SelectedUserLevel.Tag == EUserLevelUnlockCode.ALRINIA)
                {
                    pwd = _renlanixDeviceInfoService.GetDeviceHighestPwd();
                }
                else if (SelectedUserLevel.Tag == EUserLevelUnlockCode.Service)
                {
                    pwd = _renlanixDeviceInfoService.GetDeviceServicePwd();
                }

                // The step fails when the login response's Result is false. The level byte comes
                // from MapToUserLevel; for example, Service gives 5.
                errorHandling = !(await _physicalDeviceViewModel.DeviceAuthorizationService.ForceLoginAsync(MapToUserLevel(SelectedUserLevel.Tag), pwd)).Result;
            }
            else if (FunctionButtonChecked)
            {
                // Writes the text "1" to the parameter whose ID is the selected function ID, and
                // the response's Error flag marks failure; int.Parse throws on text that is not a
                // number.
                errorHandling = (await _renlanixService.ForceWriteDataObjectAsync(int.Parse(SelectedFunctionParameterId), DataObjectType.Parameter, "1")).Error;
            }

            // Parameter mode reaches this point with errorHandling false, because its validation
            // already passed.
            if (errorHandling)
            {
                MessageBoxEx.Show(View, SoftwareTexts.T_EnterUnlockCodeViewModel_TheFunctionCouldNotBeUnlockedPleaseTryAgain, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            AlriniaStatisticsLogger.SendEvent(new EnableFunctionEvent(SerialNumber, itemTag));

            return true;
        }

        /// <summary>
        /// Maps the level tag to the byte passed to the device services: Service 5, ALRINIA 6,
        /// Steuerung 7, Konfiguration 8. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private byte MapToUserLevel(EUserLevelUnlockCode tag)
        {
            switch (tag)
            {
                case EUserLevelUnlockCode.Service:
                    return 5;
                case EUserLevelUnlockCode.ALRINIA:
                    return 6;
                case EUserLevelUnlockCode.Steuerung:
                    return 7;
                case EUserLevelUnlockCode.Konfiguration:
                    return 8;
            }

            throw new System.ArgumentOutOfRangeException(nameof(tag), tag, null);
        }

        /// <summary>
        /// Shared by both constructors. Serial and order numbers are copied from the current device
        /// values with surrounding whitespace removed. The unlock code service receives the cloud
        /// user's token method itself rather than a token, so it can fetch a token whenever it
        /// calls that method.
        /// </summary>
        private void Init(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _renlanixService = physicalDeviceViewModel.RenlanixService;
            _renlanixDeviceInfoService = physicalDeviceViewModel.RenlanixDeviceInfoService;

            SerialNumber = _renlanixService.CurrentDeviceValues.SerialNumber.Trim();
            OrderNumber = _renlanixService.CurrentDeviceValues.OrderNumer.Trim();

            if (_unlockCodeService == null)
            {
                _unlockCodeService = new UnlockCodeService(ViewModelLocator.Instance.UserViewModel.CloudUser.GetAccessTokenAsync);
            }
        }
    }
}
