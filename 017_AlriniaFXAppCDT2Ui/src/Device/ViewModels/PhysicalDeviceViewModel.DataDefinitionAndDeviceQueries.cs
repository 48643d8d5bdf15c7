/*
 * Loads the data definition for a connected device, reads its maintenance counters into a
 * statistics event, reads identity texts, and gates login level and commands. Loading tries
 * sources in a fixed order: the user's manual choice, then a file already cached locally or
 * freshly read from the device, then the embedded resource, and finally a warning. During a device
 * file read, the ReadFileInProgress handler feeds the view model's Progress properties and
 * InitProgress events. The static helpers take a RenlanixService and a cancellation token, and the
 * first flag of each returned tuple marks a cancelled read.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using UserLevelType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using ProductType = Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.FX.App.CDT2.Ui.MaintenanceInfo;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Returns true as soon as one source has loaded. The manual selection comes first so a
        /// user's choice wins over the device file. Cancellation returns false before the resource
        /// fallback, so a cancelled connect neither loads the embedded definition nor shows the
        /// warning.
        /// </summary>
        private async Task<bool> LoadDataDefinition(CDT2Settings settings, CancellationToken cancellationToken)
        {
            if (await CheckAndLoadFromSelection(settings))
            {
                return true;
            }

            // The tuple carries whether a local file is available, the path of that file and the
            // CRC used to validate it when it is loaded.
            var (loaded, loadedFromFileNameCrc, crc) = await ReadAndSaveDataDefFromDevice(cancellationToken);

            // A cancelled device read stops the whole chain here instead of falling through to the
            // resource.
            if (cancellationToken.IsCancellationRequested)
            {
                return false;
            }

            if (loaded)
            {
                // If the local file fails to load with the given CRC, control falls through to the
                // embedded resource rather than returning false.
                if (await RenlanixService.DataDefinitionServiceRenlanix.LoadFromProtobufZipFile(loadedFromFileNameCrc, crc, false))
                {
                    return true;
                }
            }

            // Fallback source, keyed by product type, variant, device generation and
            // DeviceDataDefinitionVersion.
            Log.Info("Load Data Definition from resource");

            // Get from resource dll
            if (await RenlanixService.DataDefinitionServiceRenlanix.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(this.ProductType,
                    this.RenlanixService.DataDefinitionServiceRenlanix.ProductVariant.Variant,
                    this.RenlanixService.DeviceIdentType.GetGeneration()),
                    DeviceDataDefinitionVersion, false))
            {
                return true;
            }

            // Reached only when the manual, local/device and resource sources have all failed.
            MessageBoxEx.ShowWarning(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_DifferentDatadefinitionFoundText);
            return false;
        }

        /// <summary>
        /// Returns true when the data definition file is available locally
        /// </summary>
        private async Task<(bool IsLoaded, string LoadedFileName, uint? Crc)> ReadAndSaveDataDefFromDevice(CancellationToken cancellationToken)
        {
            // OK means a file for this device is already on disk, so no device transfer is needed.
            var (loadResult, fileNameToLoad, crc) = await DatadefinitionFromDeviceService.TryLoadDataDefFromLocalFolder(RenlanixService, cancellationToken);
            if (loadResult == LoadDataDefFromLocalFolderResult.OK)
            {
                Log.Info("Load Data Definition " + Path.GetFileName(fileNameToLoad) + " from already read.");
                return (true, fileNameToLoad, crc);
            }

            // Only this result triggers a transfer from the device; any other result returns false
            // with the path and CRC so the caller goes on to the resource.
            if (loadResult == LoadDataDefFromLocalFolderResult.DatedefLocalNotAvailable)
            {
                BusyMessage = SoftwareTexts.T_PhysicalDevieViewModel_DatadefIsLoadedFromDevice;
                InvokeInitProgressChanged(new InitProgress { IsIndeterminate = true });

                // Removing before adding keeps the handler attached exactly once, even if it is
                // still subscribed from an earlier read.
                RenlanixService.ReadFileInProgress -= RenlanixServiceOnReadFileInProgress;
                RenlanixService.ReadFileInProgress += RenlanixServiceOnReadFileInProgress;

                // The whole file arrives in memory as data.Data and is written only after the
                // transfer succeeds.
                var data = await RenlanixService.ReadFileAsync(FirmwarePaths.DatadefPrzFilePath, cancellationToken);

                if (cancellationToken.IsCancellationRequested)
                {
                    return (false, null, null);
                }

                // Switches the progress display back to indeterminate once byte progress is over,
                // for the loading step that follows.
                InvokeInitProgressChanged(new InitProgress { IsIndeterminate = true });

                RenlanixService.ReadFileInProgress -= RenlanixServiceOnReadFileInProgress;

                // On a read error nothing is written, so a broken transfer never leaves a partial
                // file at fileNameToLoad.
                if (data.Error)
                {
                    return (false, null, null);
                }

                // Creates any missing parent folders; WriteAllBytes then replaces an existing file
                // of the same name.
                Directory.CreateDirectory(Path.GetDirectoryName(fileNameToLoad));
                File.WriteAllBytes(fileNameToLoad, data.Data);
                Log.Info("Load Data Definition " + Path.GetFileName(fileNameToLoad) + " from device");
                return (true, fileNameToLoad, crc);
            }

            // Path and CRC are passed back, but the false flag makes the caller skip the protobuf
            // load.
            return (false, fileNameToLoad, crc);
        }

        /// <summary>
        /// Mirrors the transfer progress into the view model's own properties and forwards the byte
        /// counts through InitProgress for the init screen.
        /// </summary>
        private void RenlanixServiceOnReadFileInProgress(object sender, ReadFileProgressEventArgs e)
        {
            IsIndeterminate = false;
            Progress = e.Progress;
            InvokeInitProgressChanged(new InitProgress { IsIndeterminate = false, Progress = e.Progress, ReceivedBytes = e.ReceivedBytes, TotalBytes = e.TotalBytes });
        }

        /// <summary>
        /// For each maintenance category the device supports, reads a current value and a limit and
        /// turns them into a percentage, value * 100 / limit. For example, 150 contactor cycles
        /// against a limit of 600 give 25. A category that is unsupported, unreadable or unparsable
        /// stays null, and the event is sent with every category either way.
        /// </summary>
        private async Task SendMaintenanceStatistics()
        {
            double? maintenanceElectronicsPercentage = null;
            double? maintenanceIntervalPercentage = null;
            double? maintenanceMechanicsPercentage = null;
            double? maintenanceLubricantPercentage = null;
            double? maintenanceOringPercentage = null;
            double? maintenanceContactorPercentage = null;

            // The design type is read first because some designs are excluded from the contactor
            // figure.
            if (RenlanixDeviceInfoService.IsMaintenanceContactorSupported)
            {
                var maintenanceContactorCondition = await ReadParameterAsync(ParameterId.SR_DeviceDesignType.GetIdentifier());

                // Design types 2, 3, 5 and 6 skip the contactor reading; a missing design type
                // still allows it.
                if (maintenanceContactorCondition == null || (maintenanceContactorCondition != "2" &&
                                                              maintenanceContactorCondition != "3" &&
                                                              maintenanceContactorCondition != "5" &&
                                                              maintenanceContactorCondition != "6"))
                {
                    var iContactorCycles = await ReadParameterAsync(ParameterId.PRM_4714_ContactorValue.GetIdentifier());
                    var iContactorLimit = await ReadParameterAsync(ParameterId.PRM_4723_ContactorLimit.GetIdentifier());

                    // The limit > 0 test keeps a zero or negative limit from producing an infinite
                    // or negative percentage.
                    if (iContactorCycles != null && iContactorLimit != null &&
                        double.TryParse(iContactorCycles, out var cCycles) &&
                        double.TryParse(iContactorLimit, out var cLimit) && cLimit > 0)
                    {
                        maintenanceContactorPercentage = (cCycles * 100) / cLimit;
                    }
                }
            }

            if (RenlanixDeviceInfoService.IsMaintenanceIntervalSupported)
            {
                var maintenanceIntervalActive = await ReadParameterAsync(ParameterId.PRM_4730_MaintenanceIntervalVisibility.GetIdentifier());

                // The interval figure is computed only when the visibility parameter reads exactly
                // "1".
                if (maintenanceIntervalActive == "1")
                {
                    var maintenanceTimeActivation = await ReadParameterAsync(ParameterId.PRM_4719_MaintenanceIntervalValue.GetIdentifier());
                    var maintenanceInterval = await ReadParameterAsync(ParameterId.PRM_4893_MaintenanceIntervalLimit.GetIdentifier());

                    if (maintenanceTimeActivation != null && maintenanceInterval != null &&
                        double.TryParse(maintenanceTimeActivation, out var mActivation))
                    {
                        // The raw limit string is not parsed here;
                        // MaintenanceIntervalBarPlotObject converts it into the divisor for the
                        // percentage.
                        var maintenanceIntervalLimit = MaintenanceIntervalBarPlotObject.CalculateMaintenanceIntervalLimit(maintenanceInterval);
                        maintenanceIntervalPercentage = (mActivation * 100) / maintenanceIntervalLimit;
                    }
                }
            }

            if (RenlanixDeviceInfoService.IsMaintenanceElectronicsSupported)
            {
                // Electronics, lubricant, mechanics and O-ring below all follow the contactor
                // pattern: both values must exist, parse as double, and the limit must be
                // positive.
                var iElectronicsTemp = await ReadParameterAsync(ParameterId.PRM_4717_ElectronicsValueId.GetIdentifier());
                var iElectronicsLimit = await ReadParameterAsync(ParameterId.PRM_4728_ElectronicsLimitId.GetIdentifier());

                if (iElectronicsTemp != null && iElectronicsLimit != null &&
                    double.TryParse(iElectronicsTemp, out var eTemp) &&
                    double.TryParse(iElectronicsLimit, out var eLimit) && eLimit > 0)
                {
                    maintenanceElectronicsPercentage = (eTemp * 100) / eLimit;
                }
            }

            if (RenlanixDeviceInfoService.IsMaintenanceLubricantSupported)
            {
                var iLubricantMax = await ReadParameterAsync(ParameterId.PRM_4716_LubricantValue.GetIdentifier());
                var iLubricantLimit = await ReadParameterAsync(ParameterId.PRM_4726_LubricantLimit.GetIdentifier());

                if (iLubricantMax != null && iLubricantLimit != null &&
                    double.TryParse(iLubricantMax, out var lMax) &&
                    double.TryParse(iLubricantLimit, out var lLimit) && lLimit > 0)
                {
                    maintenanceLubricantPercentage = (lMax * 100) / lLimit;
                }
            }

            if (RenlanixDeviceInfoService.IsMaintenanceMechanicsSupported)
            {
                var iMechanicMax = await ReadParameterAsync(ParameterId.PRM_4886_MechanicsValue.GetIdentifier());
                var iMechanicLimit = await ReadParameterAsync(ParameterId.PRM_4891_MechanicsLimit.GetIdentifier());

                if (iMechanicMax != null && iMechanicLimit != null &&
                    double.TryParse(iMechanicMax, out var mMax) &&
                    double.TryParse(iMechanicLimit, out var mLimit) && mLimit > 0)
                {
                    maintenanceMechanicsPercentage = (mMax * 100) / mLimit;
                }
            }

            if (RenlanixDeviceInfoService.IsMaintenanceORingSupported)
            {
                var iORingMax = await ReadParameterAsync(ParameterId.PRM_4715_ORingValue.GetIdentifier());
                var iORingLimit = await ReadParameterAsync(ParameterId.PRM_4725_ORingLimit.GetIdentifier());

                if (iORingMax != null && iORingLimit != null &&
                    double.TryParse(iORingMax, out var oMax) &&
                    double.TryParse(iORingLimit, out var oLimit) && oLimit > 0)
                {
                    maintenanceOringPercentage = (oMax * 100) / oLimit;
                }
            }

            // Nullable percentages let the event tell an unsupported or unreadable category apart
            // from a real 0 %.
            AlriniaStatisticsLogger.SendEvent(new ReadMaintenanceStateEvent(
                maintenanceElectronicsPercentage,
                maintenanceIntervalPercentage,
                maintenanceMechanicsPercentage,
                maintenanceLubricantPercentage,
                maintenanceOringPercentage,
                maintenanceContactorPercentage));
        }

        /// <summary>
        /// Reads a parameter only if the loaded data definition's repository knows the id, so ids
        /// missing from this definition cause no device request. A read error also yields null,
        /// which callers treat as not available.
        /// </summary>
        private async Task<string> ReadParameterAsync(string parameterId)
        {
            if (RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(parameterId) != null)
            {
                var response = await RenlanixService.ReadDataObjectAsync(parameterId);
                if (!response.Error)
                {
                    return response.Value;
                }
            }

            return null;
        }


        /// <summary>
        /// Reads data objects 3156 and 4437 as Uint16 with default 0, and treats a value of 1 as
        /// set. For example, 3156 = 1 and 4437 = 0 give (false, "Ex", true, false). If neither is
        /// set, the localized default text is returned. A cancelled read on either object gives
        /// (true, empty, false, false).
        /// </summary>
        public static async Task<(bool retInvalid, string retStr, bool isEx, bool isSIL)> GetSafetyVersionString(RenlanixService renlanixService, CancellationToken ct)
        {
            var (isExVersionRes, isExVersionVal) = await renlanixService.ReadDataObjectAndCheckAsync(3156, DataObjectType.Uint16, 0, ct);
            var (isSILVersionRes, isSILVersionVal) = await renlanixService.ReadDataObjectAndCheckAsync(4437, DataObjectType.Uint16, 0, ct);

            if (isExVersionRes.Cancelled || isSILVersionRes.Cancelled)
            {
                return (true, String.Empty, false, false);
            }

            bool isSIL = isSILVersionVal == 1;
            bool isEx = isExVersionVal == 1;

            if (isEx && isSIL)
            {
                return (false, "Ex, SIL", isEx, isSIL);
            }
            if (isEx)
            {
                return (false, "Ex", isEx, isSIL);
            }
            if (isSIL)
            {
                return (false, "SIL", isEx, isSIL);
            }

            return (false, SoftwareTexts.T_ParameterTable_Default_3756, isEx, isSIL);
        }

        /// <summary>
        /// The hardcoded bluetooth chip name value
        /// </summary>
        public static async Task<(bool retIsInvalid, string retStr)> GetBluetoothChipName(RenlanixService renlanixService, CancellationToken ct)
        {
            // "-" is both the read default and the result when the value matches nothing known.
            var retStr = "-";
            var (res, v) = await renlanixService.ReadDataObjectAndCheckAsync(1754, DataObjectType.Uint16, retStr, ct);

            if (res.Cancelled)
            {
                return (true, retStr);
            }

            // The prefix test runs after trimming and upper-casing, so case and surrounding spaces
            // in the device value do not matter.
            if (v.Trim().ToUpper().StartsWith("Z131.355")) { retStr = PhysicalDeviceViewModel.BT_Type_PAN1026A; }

            return (false, retStr);
        }

        /// <summary>
        /// A two-step lookup: object 5520 gives the family, then that family's detail object gives
        /// the text. A cancelled detail read also ends as "n/a", because each detail helper returns
        /// "n/a" on cancellation.
        /// </summary>
        private static async Task<string> GetProfoxTypeString(RenlanixService renlanixService, CancellationToken ct)
        {
            var (retInvalid1, retValue1) = await GetProfoxType(renlanixService, ct);
            if (retInvalid1)
            {
                return "n/a";
            }

            switch (retValue1)
            {
                case ProfoxType.Cqm:
                    return (await GetProfoxCqmType(renlanixService, ct)).retStr;
                case ProfoxType.Cmm:
                    return (await GetProfoxCmmType(renlanixService, ct)).retStr;
                case ProfoxType.Clm:
                    return (await GetProfoxClmType(renlanixService, ct)).retStr;
                case ProfoxType.Undefined:
                case ProfoxType.FsClm:
                default:
                    return "n/a";
            }
        }

        /// <summary>
        /// The default "0" is passed to the read, and the integer string is converted to ProfoxType
        /// by DataObjectRawValueParser.
        /// </summary>
        private static async Task<(bool retInvalid, ProfoxType retValue)> GetProfoxType(RenlanixService renlanixService, CancellationToken ct)
        {
            string retStr = "0";
            var (res, typeStr) = await renlanixService.ReadDataObjectAndCheckAsync(5520, DataObjectType.Uint16, retStr, ct);

            if (res.Cancelled)
            {
                return (true, ProfoxType.Undefined);
            }

            var type = DataObjectRawValueParser<ProfoxType>.ConvertIntStringToEnum(typeStr);

            return (false, type);
        }

        /// <summary>
        /// Detail read for the Cqm family from object 5521; the enum's description is the display
        /// text.
        /// </summary>
        private static async Task<(bool retInvalid, string retStr)> GetProfoxCqmType(RenlanixService renlanixService, CancellationToken ct)
        {
            string retStr = "0";
            var (res, typeStr) = await renlanixService.ReadDataObjectAndCheckAsync(5521, DataObjectType.Uint16, retStr, ct);

            if (res.Cancelled)
            {
                return (true, "n/a");
            }

            var type = DataObjectRawValueParser<ProfoxCqmType>.ConvertIntStringToEnum(typeStr);

            retStr = EnumHelper<ProfoxCqmType>.GetDescription(type);
            return (false, retStr);
        }

        /// <summary>
        /// Detail read for the Cmm family from object 5522, handled like the Cqm case.
        /// </summary>
        private static async Task<(bool retInvalid, string retStr)> GetProfoxCmmType(RenlanixService renlanixService, CancellationToken ct)
        {
            string retStr = "0";
            var (res, typeStr) = await renlanixService.ReadDataObjectAndCheckAsync(5522, DataObjectType.Uint16, retStr, ct);

            if (res.Cancelled)
            {
                return (true, "n/a");
            }

            var type = DataObjectRawValueParser<ProfoxCmmType>.ConvertIntStringToEnum(typeStr);

            retStr = EnumHelper<ProfoxCmmType>.GetDescription(type);
            return (false, retStr);
        }

        /// <summary>
        /// Detail read for the Clm family from object 5523, handled like the Cqm case.
        /// </summary>
        private static async Task<(bool retInvalid, string retStr)> GetProfoxClmType(RenlanixService renlanixService, CancellationToken ct)
        {
            string retStr = "0";
            var (res, typeStr) = await renlanixService.ReadDataObjectAndCheckAsync(5523, DataObjectType.Uint16, retStr, ct);

            if (res.Cancelled)
            {
                return (true, "n/a");
            }

            var type = DataObjectRawValueParser<ProfoxClmType>.ConvertIntStringToEnum(typeStr);

            retStr = EnumHelper<ProfoxClmType>.GetDescription(type);
            return (false, retStr);
        }

        /// <summary>
        /// Starts every connection from Observer, then raises the level from the application
        /// permissions. Device level 6 permission, checked first so it wins over level 5, logs in
        /// as Renlanix with the highest device password. Level 5 logs in as Service. If the login
        /// popup setting is off, the user stays Observer. Exceptions are logged and not rethrown,
        /// so a failed login does not stop the caller.
        /// </summary>
        private async Task CheckAutoLogin()
        {
            try
            {
                if ((DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel != UserLevelType.Observer))
                {
                    await DeviceAuthorizationService.RequestUserLevelChange(UserLevelType.Observer, "");
                }

                if (!_cdt2Settings.UserSettings.ShowDeviceLoginPopup)
                {
                    await DeviceAuthorizationService.RequestUserLevelChange(UserLevelType.Observer, "");
                    return;
                }

                if (_permissionService.Permissions.HasDeviceLevel6)
                {
                    await DeviceAuthorizationService.RequestUserLevelChange(UserLevelType.Renlanix, RenlanixDeviceInfoService.GetDeviceHighestPwd());
                    return;
                }

                if (_permissionService.Permissions.HasDeviceLevel5)
                {
                    await DeviceAuthorizationService.RequestUserLevelChange(UserLevelType.Service, RenlanixDeviceInfoService.GetDeviceServicePwd());
                    return;
                }

                await DeviceAuthorizationService.RequestUserLevelChange(UserLevelType.Observer, "");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Reads IO data object 112 as Uint8 and casts its number to SwitchPositionType; a failed
        /// read maps to SwitchPositionType.Error.
        /// </summary>
        private async Task<SwitchPositionType> CheckSwitchPosition()
        {
            var response = await IOService.ReadDataObjectAsync(112, DataObjectType.Uint8);
            if (!response.Error)
            {
                return (SwitchPositionType)Convert.ToUInt16(response.Value);
            }

            return SwitchPositionType.Error;
        }

        /// <summary>
        /// Re-checks the new level against the stored switch position on every level change.
        /// </summary>
        private async void DeviceAuthorizationServiceOnDeviceUserLevelChanged(object sender, DeviceUserLevelEventArgs e)
        {
            await CheckUserLevelInCombinationWithSwitchPosition();
        }

        /// <summary>
        /// Stores the position first, because the parameterless overload reads it back from
        /// DeviceAuthorizationService.
        /// </summary>
        private async Task CheckUserLevelInCombinationWithSwitchPosition(SwitchPositionType switchPosition)
        {
            DeviceAuthorizationService.SwitchPosition = switchPosition;

            await CheckUserLevelInCombinationWithSwitchPosition();
        }

        private async Task CheckUserLevelInCombinationWithSwitchPosition()
        {
            var switchPosition = DeviceAuthorizationService.SwitchPosition;
            var level = DeviceAuthorizationService.CurrentDeviceUserLevel;

            // When the pre-check rejects the combination, the user is logged out before the
            // message shows, so the rejected level is not kept while the dialog is open.
            if (!LoginPreCheckService.CheckUserLevelInCombinationWithSwitchPosition(switchPosition, level, out var message))
            {
                await DeviceAuthorizationService.LogoutAsync();
                // The $USERLEVELTEXT$ and $USERLEVELVALUE$ placeholders in the localized text are
                // replaced with the rejected level's display text and number.
                MessageBoxEx.Show(Application.Current.MainWindow,
                    SoftwareTexts.T_UserLevel_NotAllowedInSwitchPositionRemote.Replace("$USERLEVELTEXT$", level.DisplayString.Text).Replace("$USERLEVELVALUE$", level.Value.ToString()),
                    SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// async void because it runs as a command action; only Disconnect is awaited.
        /// </summary>
        private async void ToggleConnection()
        {
            if (IsConnected)
            {
                await Disconnect();
            }
            else
            {
                Connect();
            }
        }

        /// <summary>
        /// Remote control needs a live, idle connection with no communication active, device
        /// support for remote control, and a user level of at least Operator.
        /// </summary>
        private bool CanExecuteShowRemoteControl()
        {
            return IsConnected && !IsBusy &&
                   !this.IsCommunicationActive &&
                   this.IsRemoteControlSupported &&
                   ((this.DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= UserLevelType.Operator)
                    || (this.ProductType == ProductType.SQ
                         && this.DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= UserLevelType.Operator));
        }

        /// <summary>
        /// Same conditions as remote control, plus device support for setting end positions via the
        /// tool and a user level of at least Specialist.
        /// </summary>
        private bool CanExecuteShowSetEndPositionsDialog()
        {
            return IsConnected && !IsBusy &&
                   !this.IsCommunicationActive &&
                   this.IsRemoteControlSupported && RenlanixDeviceInfoService.IsSetEndPositionsViaToolSupported && 
                   ((this.DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= UserLevelType.Specialist) 
                        || (this.ProductType == ProductType.SQ 
                             && this.DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= UserLevelType.Specialist));
        }

        /// <summary>
        /// Offered only when the user may load data definition files and has asked for manual
        /// selection. The dialog is pre-filled with the device's product type, variant, generation
        /// and current definition version. Returning false, whether from a cancelled dialog or a
        /// failed load, lets LoadDataDefinition go on to the automatic sources.
        /// </summary>
        private async Task<bool> CheckAndLoadFromSelection(CDT2Settings settings)
        {
            if (!_permissionService.Permissions.CanLoadDataDefinitionFile || !settings.UserSettings.AskForManualDataDefinitions)
            {
                return false;
            }

            var productVariant = RenlanixService.DeviceIdentType.MapToProductVariant();
            var generation = RenlanixService.DeviceIdentType.GetGeneration();

            var vm = new SelectDeviceTypeWindowViewModel(RenlanixService.UserInfoManager, false, productVariant.ProductType, productVariant.Variant, generation,
                RenlanixService.CurrentDeviceValues.DataDefinitionVersion);

            var result = await WindowHelper.ShowWindowModalAsync(ViewModelLocator.Instance.MainView, new SelectDeviceTypeWindow(), vm);
            if (!result)
            {
                return false;
            }

            Log.Info("Load Data Definition from selection");

            // A chosen embedded version is loaded from the resource assembly; otherwise the user
            // picked an XML file, and SelectedDefinitionFilePath is loaded instead.
            if (vm.SelectedVersion != null)
            {
                if (!await RenlanixService.DataDefinitionService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(vm.SelectedProductType.ProductType, vm.SelectedProductType.Variant, vm.SelectedVersion.Generation),
                        vm.SelectedVersion.EmbeddedVersion.DataDefinitionVersionString, false))
                {
                    return false;
                }
            }
            else if (!await RenlanixService.DataDefinitionService.LoadFromXmlFileAsync(vm.SelectedDefinitionFilePath, false))
            {
                return false;
            }

            return true;
        }
    }
}
