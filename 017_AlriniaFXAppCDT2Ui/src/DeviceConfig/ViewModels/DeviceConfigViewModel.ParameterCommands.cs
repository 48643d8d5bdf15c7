/*
 * Loads a saved device configuration into the panel and implements its parameter commands: the
 * checks that enable or disable read, write, reset and unlock commands, and the handlers that run
 * them. The checks also fill help texts that explain why a command is disabled. Most checks start
 * with CommunicationBaseCanExecute. ReadCanExecute adds a data-object test on top of it, and
 * WriteCanExecute builds on ReadCanExecute. After an async read or write, the handlers queue
 * CommandManager.InvalidateRequerySuggested at ContextIdle priority so that the bound commands
 * re-evaluate. OpenConfigFile clears AllParametersRead while the dataset is applied and sets it
 * again afterwards.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Statistics.Events;
using WriteAllModifiedParametersEvent = Alrinia.Client.Modules.Statistics.Common.Logic.Models.WriteAllModifiedParametersEvent;
using Alrinia.FX.App.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy, ICancelableBusy, IBusy, IProgressBusy
    {
        /// <summary>
        /// Lets the user pick an XML config file, unpacks it as a snapshot and applies its device
        /// configuration entry. Every failure path shows a message and returns, and the finally
        /// block clears IsBusy on each exit, including the early returns.
        /// </summary>
        private void OpenConfigFile()
        {
            string filePath = null;
            // The dialog fills filePath through ref; a false result means the user cancelled and
            // nothing else runs.
            if (!OpenFileDialogEx.ShowDialog(ref filePath,
                                             new FileDialogSettings(Environment.SpecialFolder.Personal,
                                                                    FileOpenSaveKey,
                                                                    new List<FileExtensionType>
                                                                    {
                                                                        FileExtensionType.Xml
                                                                    },
                                                                    new List<FileGroupExtensionType>
                                                                    {
                                                                        FileGroupExtensionType.ConfigFiles
                                                                    })))
                return;

            // The path is added before it is validated, so a file that later fails to load still
            // appears in the recent list.
            _recentFilesService.Add(filePath);

            IsBusy = true;
            try
            {
                if (SnapshotManager.CreateSnapshotFile(filePath, out var snapshotFile) == false)
                {
                    MessageBoxEx.Show(ViewModelLocator.Instance.MainView,
                                      SoftwareTexts.T_DeviceCollectionViewModel_TheFileIsNotValid,
                                      SoftwareTexts.T_Error,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Hand);
                    return;
                }

                // Only the first DeviceConfigFile entry in the snapshot is used; any further
                // entries of that type are ignored.
                var fileEvaluable = snapshotFile.Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.DeviceConfigFile);
                if (fileEvaluable == null)
                {
                    MessageBoxEx.Show(ViewModelLocator.Instance.MainView,
                                      SoftwareTexts.T_DeviceCollectionViewModel_ThereAreNoEvaluableFilesIncluded,
                                      SoftwareTexts.T_Information,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Information);
                    return;
                }

                FileDatasetRenlanix fileDatasetRenlanix = null;
                try
                {
                    // The entry's FileName is deserialized here; any exception is logged and
                    // reported instead of being passed on.
                    fileDatasetRenlanix = XmlHelper.DeserializeObject<FileDatasetRenlanix>(fileEvaluable.FileName);
                }
                catch (Exception exception)
                {
                    IsBusy = false;
                    Log.Error(exception);
                    MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_FileCouldNotBeLoaded);
                    return;
                }
                // For a different product type, the message text has $CURRENT_CONFIGURATION$ and
                // $FILE_CONFIGURATION$ replaced by display names. Cancel is the default button,
                // and any answer other than OK returns before any value is applied.
                if (fileDatasetRenlanix.GetProductType() != ProductType)
                 {
                     if (MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_DeviceConfig_ConfigurationsWithDifferentProductTypes.Replace("$CURRENT_CONFIGURATION$", ProductType.GetDisplayName()).Replace("$FILE_CONFIGURATION$", fileDatasetRenlanix.GetProductType().GetDisplayName()), SoftwareTexts.T_Warning, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Cancel) != MessageBoxResult.OK)
                     {
                        return;
                     }
                }
                // set to false before the configuration is loaded, because data is displayed dynamically and would otherwise be read from the device.
                AllParametersRead = false;

                // fromERP is false because the values come from a local file.
                LoadDataSetAndLogToJournal(fileDatasetRenlanix, false);
                // The count sent with the statistics event adds process data only when a physical
                // device is present, and a null list counts as zero. Example: 120 parameters and
                // 30 process data give 150 with a device and 120 without one.
                var parameterCount = 0;
                if (fileDatasetRenlanix.Parameter != null)
                    parameterCount = fileDatasetRenlanix.Parameter.Count;
                if (fileDatasetRenlanix.ProcData != null && HasPhysicalDevice)
                    parameterCount += fileDatasetRenlanix.ProcData.Count;

                AlriniaStatisticsLogger.SendEvent(new OpenActuatorConfigurationEvent(fileDatasetRenlanix.Version, parameterCount));

                // set back to true to read data objects from device on demand.
                AllParametersRead = true;

                MessageBoxEx.Show(ViewModelLocator.Instance.MainView,
                                  SoftwareTexts.T_DeviceConfigViewModel_TheDeviceConfigWasLoadedSuccessfully,
                                  SoftwareTexts.T_Information,
                                  MessageBoxButton.OK,
                                  MessageBoxImage.Information);
                // The status call is not awaited, so the method continues without waiting for the
                // device status display.
                if (!HasPhysicalDevice)
                {
                    // show "no device connected", if file was opened without any device connected.
                    ShowHideDeviceStatusAsync(true);
                }

            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Applies the dataset's values through the definition service first, then adds the
        /// dataset's errors to the journal. The fromERP flag is passed through unchanged.
        /// </summary>
        private void LoadDataSetAndLogToJournal(FileDatasetRenlanix dataset, bool fromERP)
        {
            RenlanixDeviceInfoService.DefinitionService.SetValuesFromDataset(dataset, false, fromERP);
            AddErrorsToJournal(dataset);
        }

        /// <summary>
        /// Computes combined progress as a percentage of finished parameter and process-data steps
        /// against both totals. Example: 40 of 100 parameters and 10 of 50 process data give 100 ×
        /// 50 / 150 ≈ 33.3.
        /// </summary>
        private void UpdateProgress()
        {
            var totalProgress = _totalParameterProgress + _totalProcDataProgress;
            Progress = 100d * (_currentProcDataProgress + _currentParameterProgress) / totalProgress;
        }

        /// <summary>
        /// Clears the busy message and holds IsBusy only while the menu repository disables its
        /// rules synchronously.
        /// </summary>
        private void DisableRules()
        {
            BusyMessage = string.Empty;
            IsBusy = true;

            RenlanixDeviceInfoService.DefinitionService.MenuRepository.DisableRules();

            IsBusy = false;
        }

        /// <summary>
        /// Mirrors DisableRules, re-enabling the menu repository rules under the same busy
        /// handling.
        /// </summary>
        private void EnableRules()
        {
            BusyMessage = string.Empty;
            IsBusy = true;

            RenlanixDeviceInfoService.DefinitionService.MenuRepository.EnableRules();

            IsBusy = false;
        }
        /// <summary>
        /// Tests, in order: the service exists, its interface is connected, and it is not still
        /// connecting. reason receives the first failed condition and stays null on success. The
        /// null-service reason is a fixed string, not a localized text.
        /// </summary>
        private bool CommunicationBaseCanExecute(out string reason)
        {
            reason = null;
            if (RenlanixService == null)
            {
                reason = "RenlanixService NULL";
                return false;
            }

            if (!RenlanixService.CommInterface.IsConnected)
            {
                reason = SoftwareTexts.T_DeviceConfigViewModel_ActuatorNotConnected;
                return false;
            }

            if (RenlanixService.CommInterface.IsConnecting)
            {
                reason = SoftwareTexts.T_DeviceConfigViewModel_ActuatorIsConnecting;
                return false;
            }

            return true;
        }
        /// <summary>
        /// The command is disabled for a communication problem, or when no changed item is
        /// ReadWrite and every changed item is invalid. Both All calls are true on an empty list,
        /// so with nothing changed the command is disabled with the "no valid changed elements"
        /// text. A single changed ReadWrite item enables the command even if its value is invalid.
        /// </summary>
        private bool WriteAllChangedCanExecute()
        {
            if (!CommunicationBaseCanExecute(out var reason))
            {
                WriteAllChangedCanExecuteHelpText = reason;
                return false;
            }

            if (ChangedMenuItemDataObjects.All(x => x.DataObject.ReadWriteState != ReadWriteType.ReadWrite))
            {
                if (ChangedMenuItemDataObjects.All(x => x.DataObject.ValueAbstract.IsValid == false))
                {
                    WriteAllChangedCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_NoValidChangedElementsExists;
                    return false;
                }
            }

            WriteAllChangedCanExecuteHelpText = null;
            return true;
        }

        /// <summary>
        /// Writes a snapshot list of the changed items, so later changes to the collection do not
        /// affect the running write. The statistics event is sent only when WriteParameters reports
        /// success.
        /// </summary>
        private async void WriteAllChangedParameter()
        {
            var success = await WriteParameters(ChangedMenuItemDataObjects.ToList());
            if (success)
            {
                AlriniaStatisticsLogger.SendEvent(new WriteAllModifiedParametersEvent());
            }
        }

        /// <summary>
        /// Requires a folder with at least one active, visible child whose data object is
        /// ReadWrite. A non-folder item returns false without touching the help text, so the
        /// previous text remains.
        /// </summary>
        private bool WriteBranchCanExecute(MenuItem menuItemViewModel)
        {
            if (!CommunicationBaseCanExecute(out var reason))
            {
                WriteBranchCanExecuteHelpText = reason;
                return false;
            }

            if (menuItemViewModel == null)
            {
                WriteBranchCanExecuteHelpText = "MenuItem NULL";
                return false;
            }

            // A non-folder item is rejected here.
            if (!(menuItemViewModel is MenuItemFolder menuItemGroupViewModel))
                return false;

            if (menuItemGroupViewModel.AllActiveChildrenDataObjectVisible
                                      .Where(x => x.DataObject.ReadWriteState == ReadWriteType.ReadWrite).ToList()
                                      .Any() == false)
            {
                WriteBranchCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_NoWritableElementsFound;
                return false;
            }

            WriteBranchCanExecuteHelpText = null;
            return true;
        }

        /// <summary>
        /// Same checks as WriteBranchCanExecute, but the ReadWrite child must also be in
        /// ChangedMenuItemDataObjects. Both cases of failure share the "no writable elements" text.
        /// </summary>
        private bool WriteChangedBranchCanExecute(MenuItem menuItemViewModel)
        {
            if (!CommunicationBaseCanExecute(out var reason))
            {
                WriteChangedBranchCanExecuteHelpText = reason;
                return false;
            }

            if (menuItemViewModel == null)
            {
                WriteChangedBranchCanExecuteHelpText = "MenuItem NULL";
                return false;
            }

            if (!(menuItemViewModel is MenuItemFolder menuItemGroupViewModel))
                return false;

            if (menuItemGroupViewModel.AllActiveChildrenDataObjectVisible
                                      .Where(x => x.DataObject.ReadWriteState == ReadWriteType.ReadWrite)
                                      .Where(x => ChangedMenuItemDataObjects.Contains(x)).ToList()
                                      .Any() == false)
            {
                WriteChangedBranchCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_NoWritableElementsFound;
                return false;
            }

            WriteChangedBranchCanExecuteHelpText = null;
            return true;
        }

        /// <summary>
        /// async void wrapper so the awaitable WriteParameterAsync can be bound as a command
        /// action.
        /// </summary>
        private async void WriteParameter(MenuItem menuItemViewModel)
        {
            await WriteParameterAsync(menuItemViewModel);
        }

        /// <summary>
        /// Checks WriteCanExecute first, then the write-level/switch-position combination, and only
        /// then writes. On success it journals "DisplayName (ID) = value" followed by the success
        /// text. The command requery is queued whether or not the write succeeded.
        /// </summary>
        private async Task WriteParameterAsync(MenuItem menuItemViewModel)
        {
            if (!WriteCanExecute(menuItemViewModel))
                return;

            if (!(menuItemViewModel is MenuItemDataObject menuItemDataObject))
                throw new InvalidOperationException("No MenuItemDataObject");

            if (!CheckWriteLevelSwitchPositionCombination())
                return;

            if (await menuItemDataObject.DataObject.WriteValueAsync())
            {
                // The journal entry reads ValueAbstract.DisplayValue after the write completes.
                JournalItems.AddMessage(menuItemDataObject.DataObject.DisplayName + " (" + menuItemDataObject.DataObject.ID + ") = " + menuItemDataObject.DataObject.ValueAbstract.DisplayValue + SoftwareTexts.WrittenSuccessfully);
            }

            _dispatcher.BeginInvoke(CommandManager.InvalidateRequerySuggested, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Unlike WriteCanExecute, this checks only communication and ReadWrite state; it does not
        /// require the value to be changed or valid.
        /// </summary>
        private bool WriteCommandParameterCanExecute(MenuItemCommandParameter menuItemViewModel)
        {
            if (!CommunicationBaseCanExecute(out var reason))
            {
                WriteCanExecuteHelpText = reason;
                return false;
            }

            if (menuItemViewModel.DataObject.ReadWriteState != ReadWriteType.ReadWrite)
            {
                WriteCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_CurrentSelecetedElementIsReadOnly;
                return false;
            }

            WriteCanExecuteHelpText = null;
            return true;
        }

        /// <summary>
        /// Casts directly without a type check and relies on EnterUnlockCodeCanExecute having
        /// accepted the item. Opens a modal unlock window for this device and the data object's
        /// ObjectIdNumber.
        /// </summary>
        private async void EnterUnlockCode(MenuItem menuItemViewModel)
        {
            var menuItemDataObject = (MenuItemDataObject)menuItemViewModel;
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new EnterUnlockCodeWindow(),
                                         new EnterUnlockCodeViewModel(this.PhysicalDeviceViewModel,
                                                                      ((DataObjectRenlanix)menuItemDataObject.DataObject).ObjectIdNumber));
        }

        /// <summary>
        /// Enabled only when the item is readable and its WriteLevel is above the current user's
        /// level, that is, when the user cannot write it without an unlock code. Example:
        /// WriteLevel 4 with user level 2 enables the command; user level 4 disables it.
        /// </summary>
        private bool EnterUnlockCodeCanExecute(MenuItem menuItemViewModel)
        {
            if (!ReadCanExecute(menuItemViewModel))
                return false;
            if (!(menuItemViewModel is MenuItemDataObject menuItemDataObject))
                return false;
            if (menuItemDataObject.DataObject.WriteLevel <= UserInfoManager.UserLevelSubject.GetSubject("EnterUnlockCodeCanExecute").Value.Level)
                return false;
            return true;
        }

        /// <summary>
        /// Only sets the local value to its default; nothing is written to the device here. The
        /// WriteLevel limit of 6 matches ResetToDefaultValueCanExecute.
        /// </summary>
        private void ResetToDefaultValue(MenuItem item)
        {
            if (item is MenuItemDataObject menuItemDataObject)
            {
                if (menuItemDataObject.DataObject.WriteLevel <= 6)
                {
                    menuItemDataObject.DataObject.ValueAbstract.SetValueDefaultToValue();
                }
            }
        }

        /// <summary>
        /// Requires a non-null data object of type VALUE with WriteLevel at most 6; every other
        /// item, including non-data-object items, is rejected. No connection check is made.
        /// </summary>
        private bool ResetToDefaultValueCanExecute(MenuItem item)
        {
            if (item is MenuItemDataObject menuItemDataObject)
            {
                if (menuItemDataObject.DataObject == null)
                    return false;
                if (menuItemDataObject.DataObject.DataObjectType != DataObjectType.VALUE)
                    return false;
                if (menuItemDataObject.DataObject.WriteLevel > 6)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds on ReadCanExecute and reuses its help text when reading is not possible. It then
        /// rejects, each with its own text, items that are read-only, unchanged or invalid, in that
        /// order. A missing data object returns false without updating the help text.
        /// </summary>
        private bool WriteCanExecute(MenuItem menuItemViewModel)
        {
            if (!this.ReadCanExecute(menuItemViewModel))
            {
                WriteCanExecuteHelpText = ReadCanExecuteHelpText;
                return false;
            }

            if (!(menuItemViewModel is MenuItemDataObject menuItemDataObject) || menuItemDataObject.DataObject == null)
                return false;

            if (menuItemDataObject.DataObject.ReadWriteState != ReadWriteType.ReadWrite)
            {
                WriteCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_CurrentSelecetedElementIsReadOnly;
                return false;
            }

            if (!menuItemDataObject.DataObject.ValueAbstract.IsChanged)
            {
                WriteCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_TheSelectedElementIsNotChanged;
                return false;
            }

            if (!menuItemDataObject.DataObject.ValueAbstract.IsValid)
            {
                WriteCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_TheSelectedElementHasAnInvalidValue;
                return false;
            }

            WriteCanExecuteHelpText = null;
            return true;
        }

        /// <summary>
        /// When reading is not possible, shows the current ReadCanExecuteHelpText as an error box
        /// instead of throwing.
        /// </summary>
        private async void ReadParameter(MenuItem menuItemViewModel)
        {
            if (!ReadCanExecute(menuItemViewModel))
            {
                MessageBoxEx.Show(Application.Current.MainWindow, ReadCanExecuteHelpText,
                                  SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (!(menuItemViewModel is MenuItemDataObject menuItemDataObject))
                throw new InvalidOperationException("No MenuItemDataObject");

            // The read runs through the service; the requery that follows lets the write and reset
            // commands reflect the newly read value.
            await RenlanixService.ReadDataObjectAsync(menuItemDataObject.DataObject);

            _dispatcher.BeginInvoke(CommandManager.InvalidateRequerySuggested, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Shows and enables the cancel button while all parameters and process data are read. The
        /// previous token source is disposed and replaced, so each run gets a fresh token. Both
        /// flags are reset only after the read completes.
        /// </summary>
        private async void ReadAllParameterCmdExecuted()
        {
            ShowCancelButton = true;
            CanExecuteCancel = true;

            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();
            await ReadAllPRMandPZD(_cancellationTokenSource.Token);
            ShowCancelButton = false;
            CanExecuteCancel = false;
        }

        /// <summary>
        /// The help text is null when enabled and holds the communication reason otherwise.
        /// </summary>
        private bool ReadAllCanExecute()
        {
            var isEnabled = CommunicationBaseCanExecute(out var reason);
            ReadAllCanExecuteHelpText = isEnabled ? null : reason;
            return isEnabled;
        }

        /// <summary>
        /// The help text first takes the communication reason, which is null on success. It is then
        /// overwritten when the item is not a data object, and cleared when the item passes.
        /// </summary>
        private bool ReadCanExecute(MenuItem menuItemViewModel)
        {
            var communicationBaseCanExecute = CommunicationBaseCanExecute(out var reason);
            ReadCanExecuteHelpText = reason;
            if (!communicationBaseCanExecute)
                return false;
            if (!(menuItemViewModel is MenuItemDataObject menuItemDataObject))
            {
                ReadCanExecuteHelpText = SoftwareTexts.T_DeviceConfigViewModel_TheSelectedElementCanNotBeReadOrWritten;
                return false;
            }

            ReadCanExecuteHelpText = null;
            return true;
        }
    }
}
