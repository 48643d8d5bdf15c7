/*
 * Handles the device configuration panel's branch commands, dialog and panel opening, and the
 * event handlers that keep the journal, the changed-parameter list and the consistency check in
 * step with data object values. Writes start in ExecuteCommando or WriteBranch. WriteBranch
 * filters a folder's children and passes them to WriteParameters, which checks the user level
 * against the selector switch, sets busy, progress and cancel state, reports invalid values in the
 * journal and then writes the remaining parameters one at a time. WriteParameters and ReadBranch
 * each replace the shared _cancellationTokenSource, and Cancel signals whichever one was created
 * last. OnDataObjectValueValueStateChanged maintains ChangedMenuItemDataObjects, which WriteBranch
 * reads when only changed parameters are to be written.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.DockLayout;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.FX.App.CDT2.Ui.MaintenanceInfo;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.View;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel;
using GalaSoft.MvvmLight.CommandWpf;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Common.General;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    using System.Threading.Tasks;
    using System.Windows.Threading;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
    using Alrinia.FX.App.CDT2.Ui.DataObjectMonitor;

    public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Built once, when the type is initialized, from the main view model's title and version,
        /// for example "Title - v" plus the version string. ViewModelLocator.Instance.MainViewModel
        /// must therefore exist before this class is first used.
        /// </summary>
        public static readonly string DefaultSnapshotDescription = ViewModelLocator.Instance.MainViewModel.Title + " - v" + ViewModelLocator.Instance.MainViewModel.Version;

        /// <summary>
        /// Executes the given command and writes it to the device.
        /// </summary>
        /// <param name="viewModelCommandParameterVm"></param>
        private async void ExecuteCommando(MenuItemCommandParameter viewModelCommandParameterVm)
        {
            // The can-execute check runs before the confirmation, so the user is never asked to
            // confirm an action that would be refused; the command title replaces the $ACTION$
            // placeholder.
            if (!WriteCommandParameterCanExecute(viewModelCommandParameterVm))
            {
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_ParameterViewModel_TheActionCouldntBeExecuted.Replace("$ACTION$", viewModelCommandParameterVm.CommandTitle), SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Any result other than OK, including closing the box, ends the method without writing
            // anything.
            if (MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_ParameterViewModel_ShallActionBeExecuted.Replace("$ACTION$", viewModelCommandParameterVm.CommandTitle), SoftwareTexts.T_ParameterViewModel_ExecuteAction, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }

            // The data object must be a DataObjectRenlanix, because the direct cast throws for any
            // other type; only its ObjectIdNumber is sent.
            var result = await RenlanixService.WriteCommandParameterAsync(((Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix)viewModelCommandParameterVm.DataObject).ObjectIdNumber);

            // The outcome is reported only in the journal as an error or a message, not in a
            // message box.
            if (result.Error)
            {
                // Both placeholders are filled from the data object, so the journal entry names
                // the object and its ID.
                var message = SoftwareTexts.T_DeviceConfig_CommandParameterError.Replace("$DATAOBJECTNAME$", viewModelCommandParameterVm.DataObject.DisplayName).Replace("$DATAOBJECTID$", viewModelCommandParameterVm.DataObject.ID);
                JournalItems.AddError(message, viewModelCommandParameterVm.DataObject);
            }
            else
            {
                var message = SoftwareTexts.T_DeviceConfig_CommandParameterSuccess.Replace("$DATAOBJECTNAME$", viewModelCommandParameterVm.DataObject.DisplayName).Replace("$DATAOBJECTID$", viewModelCommandParameterVm.DataObject.ID);
                JournalItems.AddMessage(message, viewModelCommandParameterVm.DataObject);
            }
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it, and the boolean result of
        /// WriteParameters is discarded.
        /// </summary>
        private async void WriteBranch(MenuItem branch, bool writeChangedOnly)
        {
            List<MenuItemDataObject> branchParameters;
            if (branch is MenuItemFolder branchAsMenuItemFolder)
            {
                // Only visible, active children whose data object is ReadWrite are candidates;
                // read-only and write-only objects are dropped at this point.
                branchParameters = branchAsMenuItemFolder.AllActiveChildrenDataObjectVisible.Where(x => x.DataObject.ReadWriteState == ReadWriteType.ReadWrite).ToList();
            }
            else
            {
                // A branch that is not a folder has no children to write, so nothing happens and
                // no busy state is shown.
                return;
            }

            if (writeChangedOnly)
            {
                // Narrows the candidates to those also in ChangedMenuItemDataObjects, which the
                // value-state handler below fills and empties.
                branchParameters = branchParameters.Where(x => ChangedMenuItemDataObjects.Contains(x)).ToList();
            }

            await WriteParameters(branchParameters);
        }

        /// <summary>
        /// Checks the combination of level of authorization of the user (service or setup) and whichever value the physical
        /// device selector switch has, whereas remote is only available in service level and not in setup level. A mnessage box
        /// will be shown if the user has a setup level but tries to access the device in remote position.
        /// </summary>
        /// <returns></returns>
        private bool CheckWriteLevelSwitchPositionCombination()
        {
            // user level setup or lower: selector switch shall be in local position
            if (PhysicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value <= 4 && PhysicalDeviceViewModel.SelectedSwitchPosition == SwitchPositionType.Remote)
            {
                // Levels 4 and below are refused only when the switch is at Remote, and any other
                // switch position passes. Levels above 4 pass whatever the switch position is.
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_ServiceError_WrongSelctorSwitchPosition);
                return false;
            }

            // user level service: allow write

            return true;
        }


        /// <summary>
        /// Writes each parameter of the given collection of parameters that has a valid value and is writable.
        /// Parameters with an invalid value are reported as warnings in the journal.
        /// The progressbar will indicate the progress.
        /// </summary>
        /// <param name="parametersToWrite"></param>
        private async Task<bool> WriteParameters(List<MenuItemDataObject> parametersToWrite)
        {
            // A refused combination returns before any busy or progress state is set, so the UI is
            // left unchanged.
            if (!CheckWriteLevelSwitchPositionCombination())
            {
                return false;
            }

            BusyMessage = SoftwareTexts.T_ParameterViewModel_ParameterAreWritten;
            Progress = 0;
            IsBusy = true;
            ShowCancelButton = true;
            // The previous token source is disposed before it is replaced, so Cancel always
            // signals the operation that was started most recently.
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();
            CancelButtonTitle = SoftwareTexts.T_Cancel;
            CanExecuteCancel = true;
            // Re-queries command CanExecute states at ContextIdle priority, so bound buttons
            // reflect the busy state before writing starts.
            await _dispatcher.BeginInvoke(CommandManager.InvalidateRequerySuggested, DispatcherPriority.ContextIdle); // Refresh commands

            foreach (var parameter in new List<MenuItemDataObject>(parametersToWrite.Where(x => !x.DataObject.ValueAbstract.IsValid)))
            {
                JournalItems.AddWarning(SoftwareTexts.T_DeviceConfigViewModel_ParameterCouldNotBeWrittenBecauseValueIsInvalid.Replace("$OBJECT_ID$", parameter.DataObject.ID).Replace("$OBJECT_NAME$", parameter.DataObject.DisplayName), parameter.DataObject);
            }

            // For example, 10 parameters with 2 invalid values and 1 read-only object give 7
            // writes and a total progress count of 7.
            var params2 = new List<MenuItemDataObject>(parametersToWrite.Where(x => x.DataObject.ValueAbstract.IsValid && x.DataObject.ReadWriteState == ReadWriteType.ReadWrite));

            // The process-data counters are zeroed and the parameter counters are reset before
            // each run, so a previous run's counts do not carry over.
            _currentProcDataProgress = 0;
            _currentParameterProgress = 0;
            _totalProcDataProgress = 0;
            _totalParameterProgress = params2.Count;

            foreach (var parameter in params2)
            {
                // Cancellation is checked only between writes. A write that has already started
                // completes, and the parameters after it are skipped.
                if (_cancellationTokenSource.Token.IsCancellationRequested)
                {
                    break;
                }

                await WriteParameterAsync(parameter);
                // The counter advances after each awaited write, so progress moves once per
                // parameter whether or not that write succeeded.
                _currentParameterProgress++;
                UpdateProgress();
            }

            IsBusy = false;
            ShowCancelButton = false;
            await _dispatcher.BeginInvoke(CommandManager.InvalidateRequerySuggested, DispatcherPriority.ContextIdle); // Refresh commands

            // Returns true whenever the switch check passed, even if the run was canceled.
            return true;
        }

        /// <summary>
        /// Writes all read-write parameters of the branch, whether or not they have changed; the
        /// call is fire-and-forget.
        /// </summary>
        private void WriteBranch(MenuItem branch)
        {
            WriteBranch(branch, false);
        }

        /// <summary>
        /// Writes the changed paratmeters of the selected branch to the device.
        /// The progressbar will indicate the progress.
        /// </summary>
        private void WriteChangedBranch(MenuItem branch)
        {
            // Fire-and-forget, so any error inside the write is not seen here.
            WriteBranch(branch, true);
        }


        private void OpenSubMenu(MenuItem obj)
        {
            // The first entry of SelectedSubMenus is skipped in the search. An existing submenu
            // for this item is activated instead of a second one being created.
            var exists = SelectedSubMenus.Skip(1).FirstOrDefault(x => x.Parent == obj);
            if (exists != null)
            {
                exists.Activate();
                return;
            }

            // An item that is not a folder is passed to CreateSubMenu as null.
            var subMenu = CreateSubMenu(obj as MenuItemFolder, false);
            SelectedSubMenus.Add(subMenu);
        }

        private async void ReadBranch(MenuItem branch)
        {
            // Only the boolean matters here; the reason given through the out parameter is
            // discarded.
            if (!CommunicationBaseCanExecute(out var _))
            {
                return;
            }

            // Items that are not folders are ignored, and in that case no busy state is set.
            if (!(branch is MenuItemFolder branchasmenuitemfolder))
            {
                return;
            }

            BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait;
            Progress = 0;
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = new CancellationTokenSource();
            CanExecuteCancel = true;
            ShowCancelButton = true;
            IsBusy = true;
            // The progress callback copies ProgressInPercent into Progress. The token lets Cancel
            // stop the recursive read.
            await branchasmenuitemfolder.ReadRecursiveSynchronAsync(x => Progress = x.ProgressInPercent, _cancellationTokenSource.Token);

            // All three flags are reset once the read returns, which also disables the cancel
            // command.
            IsBusy = false;
            ShowCancelButton = false;
            CanExecuteCancel = false;
        }

        /// <summary>
        /// This method and the three after it use a null-conditional cast, so a non-folder item
        /// causes no action.
        /// </summary>
        private void CollapseBranch(MenuItem menuItemViewModel)
        {
            (menuItemViewModel as MenuItemFolder)?.CollapseAllChildren();
        }

        private void ExpandBranch(MenuItem menuItemViewModel)
        {
            (menuItemViewModel as MenuItemFolder)?.ExpandAllChildren();
        }

        private void UnselectParametersInBranch(MenuItem menuItemViewModel)
        {
            (menuItemViewModel as MenuItemFolder)?.UnselectAllChildren();
        }

        private void SelectParametersInBranch(MenuItem menuItemViewModel)
        {
            (menuItemViewModel as MenuItemFolder)?.SelectAllChildren();
        }

        private void OpenTrippingTorqueDialog(MotorDirection motorDirection = MotorDirection.Close)
        {
            // With a connected service the dialog works on the live device. Without one it gets
            // only the definition service; in both cases it receives the motor direction, which
            // defaults to Close.
            var viewModel = RenlanixService != null ? new SetTrippingTorqueViewModel(RenlanixService, motorDirection) : new SetTrippingTorqueViewModel(RenlanixDeviceInfoService.DefinitionService, motorDirection);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SetTrippingTorqueWindow(), viewModel);
        }

        private void OpenSpecialMotorsOverview()
        {
            // At most one overview panel per parent is opened this way; an existing panel is
            // brought forward by setting IsActive.
            if (Parent.Children.Any(x => x is SpecialMotorsOverviewViewModel))
            {
                Parent.Children.First(x => x is SpecialMotorsOverviewViewModel).IsActive = true;
                return;
            }

            // The device service is passed only when a physical device is present, so the overview
            // gets null while offline.
            Parent.OpenPanel(new SpecialMotorsOverviewViewModel(RenlanixDeviceInfoService.DefinitionService, ViewModelLocator.Instance.MainViewModel.User.PermissionService, HasPhysicalDevice ? RenlanixService : null), true, false);
        }

        private void OpenMaintenanceInfo()
        {
            // A physical device routes through the main layout, which receives the device view
            // model. Offline, the panel opens in this document's own parent.
            if (HasPhysicalDevice)
            {
                ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenMaintenanceInfo(PhysicalDeviceViewModel);
            }
            else // Vm declaration Offline
            {
                Parent.OpenPanel(new MaintenanceViewModel(ViewModelLocator.Instance.MainViewModel.User.PermissionService.UserInfoManager, RenlanixDeviceInfoService), true, false);
            }

        }

        private void OpenDataObjectMonitor()
        {
            // Uses the same split as OpenMaintenanceInfo: the main layout for a physical device,
            // the parent panel offline.
            if (HasPhysicalDevice)
            {
                ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenDataObjectMonitor(PhysicalDeviceViewModel);
            }
            else // Vm declaration Offline
            {
                Parent.OpenPanel(new DataObjectMonitorViewModel(ViewModelLocator.Instance.RecentFilesService, RenlanixDeviceInfoService, ViewModelLocator.Instance.MainViewModel.User.PermissionService), true, false);
            }
        }

        private void OpenDeviceInterfaceInfoCenter()
        {
            if (!HasPhysicalDevice)
            {
                return;
            } // View only available for phyiscal device. No offline mode.

            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenDeviceInterfaceInfoCenter(this.PhysicalDeviceViewModel);
        }

        private void ShowSearchWindow()
        {
            // _searchWindow holds the single search window, and a second request reuses it.
            if (_searchWindow == null)
            {
                var viewModel = new SearchWindowViewModel(MenuRootFolder, this);
                _searchWindow = new SearchWindow { Owner = ViewModelLocator.Instance.MainView, DataContext = viewModel };
                // The Closed handler logs the statistics event before clearing _searchWindow,
                // because the event reads the window's Guid. It then unsubscribes and returns
                // focus to the main view.
                _searchWindow.Closed += (sender, args) =>
                {
                    AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SearchWindow, _searchWindow.Guid.ToString(), false));
                    _searchWindow = null;
                    PropertyChanged -= OnPropertyChanged;
                    ViewModelLocator.Instance.MainView.Focus();
                };
                _searchWindow.Show();
                // Subscribing here lets this view model close the search window when the panel
                // itself closes. The Closed handler removes the subscription.
                PropertyChanged += OnPropertyChanged;
                AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SearchWindow, _searchWindow.Guid.ToString(), true));
            }
            else
            {
                _searchWindow.Activate();
                _searchWindow.SearchTextBox.Focus(); // Won't focus if not activated
            }
        }

        private void Cancel()
        {
            // Safe to call before any operation, since a null source is skipped.
            _cancellationTokenSource?.Cancel();
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsClosed))
            {
                // Only a change of IsClosed to true closes the window; the other property changes
                // are ignored.
                if (IsClosed)
                {
                    _searchWindow?.Close();
                }
            }
        }

        /// <summary>
        /// Updates the visibility of object ids when changed in settings
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // Each step is null-conditional, so settings changes arriving before the device info
            // service is ready have no effect on object IDs. The status bar still follows
            // ExpertMode.
            RenlanixDeviceInfoService?.DefinitionService?.DataObjectRepository?.SetShowObjectIds(_cdt2Settings.UserSettings.ShowObjectIds);
            ShowStatusBar = _cdt2Settings.UserSettings.ExpertMode;
        }

        private void ParameterProgressHandlerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ProgressHandler senders are handled, and only their Progress property is
            // mirrored into this view model's Progress.
            if (!(sender is ProgressHandler progressHandler))
            {
                return;
            }

            if (e.PropertyName.Equals(nameof(ProgressHandler.Progress)))
            {
                Progress = progressHandler.Progress;
            }
        }

        private void InstanceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to the application-wide ShowObjectIds setting.
            if (e.PropertyName == nameof(Alrinia.FX.App.Common.Ui.Settings.ApplicationWideSettings.ShowObjectIds))
            {
                UpdateObjectIdVisibility();
            }
        }

        private void OnCanUserEnterProfilesChanged(object sender, EventArgs e)
        {
            // Mirrors the service flag, which enables or disables the rotational speeds dialog.
            CanShowRotationalSpeedsDialog = RotationalSpeedProfilesService.CanUserEnterProfiles;
        }

        private void OnCtrlFPressed(object sender, EventArgs e)
        {
            // Ctrl+F is ignored unless this panel is active.
            if (!IsActive)
            {
                return;
            }

            // Check if this is the active device, or no device is active.
            if (!Parent?.IsActive ?? false)
            {
                return;
            }

            // A null Parent makes the check yield false, so the window still opens; only a parent
            // that exists and is inactive blocks it.
            ShowSearchWindow();
        }

        private void DataObjectOnValueChanged()
        {
            // The consistency check runs only after all parameters have been read, so partial
            // reads do not produce false results.
            if (!AllParametersRead)
            {
                return;
            }

            ConsistencyCheckViewModel?.CheckAllFullfilled();
        }

        private void OnDataObjectValueIsValidChanged(DataObjectValue sender)
        {
            // Add warning if the value is not valid and it's visible
            foreach (var dataObjectListItem in new System.Collections.Generic.List<MenuItemDataObject>(AllDataObjectMenuItems.Where(x => x.DataObject.ValueAbstract.Equals(sender))))
            {
                // One warning is added for each visible menu item bound to this value, so a value
                // shown in two visible items produces two warnings. Each change to an invalid
                // state adds further warnings.
                if (!sender.IsValid && dataObjectListItem.IsVisible)
                {
                    JournalItems.AddWarning(sender.ID + ": " + SoftwareTexts.T_DeviceConfigViewModel_ValueIsNotValid + " " + sender.DisplayValue, sender);
                }
            }

            // The same rule applies as in DataObjectOnValueChanged: no consistency check until
            // everything has been read.
            if (!AllParametersRead)
            {
                return;
            }

            ConsistencyCheckViewModel?.CheckAllFullfilled();
        }

        private void OnDataObjectValueValueStateChanged(DataObjectValue sender)
        {
            // Shows the "parameters changed" menu item "Values not yet written" which displays all changed parameters.
            foreach (var dataObjectListItem in new System.Collections.Generic.List<MenuItemDataObject>(AllDataObjectMenuItems.Where(x => x.DataObject.ValueAbstract.Equals(sender))))
            {
                // An item is added only if it is changed, not yet listed, a Parameter and
                // ReadWrite. For example, a changed read-only parameter is never added.
                if (dataObjectListItem.DataObject.ValueAbstract.IsChanged && !ChangedMenuItemDataObjects.Contains(dataObjectListItem) && dataObjectListItem.DataObject.DataObjectType == DataObjectType.Parameter && dataObjectListItem.DataObject.ReadWriteState == ReadWriteType.ReadWrite)
                {
                    ChangedMenuItemDataObjects.Add(dataObjectListItem);
                }
                else if (ChangedMenuItemDataObjects.Contains(dataObjectListItem))
                {
                    // A listed item is removed once its value is no longer changed or it stops
                    // being ReadWrite. The Parameter type is checked only when an item is added.
                    if (!dataObjectListItem.DataObject.ValueAbstract.IsChanged || dataObjectListItem.DataObject.ReadWriteState != ReadWriteType.ReadWrite)
                    {
                        ChangedMenuItemDataObjects.Remove(dataObjectListItem);
                    }
                }
            }
        }
    }
}
