/*
 * Reads the device's parameters, process data (PZD) and channels through the Renlanix service, and
 * also handles menu navigation and process-data monitoring subscriptions for the device
 * configuration. ReadAllPRMandPZDandCHN reads in stages: parameters, then PZDs (the referenced
 * subset or all of them), then optionally all channels. Each stage runs only if the previous one
 * had no error, and a cancellation ends the read without a message. Navigation expands the menu
 * tree and sets the selection on the dispatcher, then asks the view to scroll to the item.
 * UpdateDataObjectSubscriptions compares the visible PZD menu items with _subscribedProcessData
 * and sends only the differences as monitoring changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.FileParser;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.Common.DataService.Firmware;
using Alrinia.FX.App.CDT2.Ui.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Messages;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.Client.Modules.Statistics.Common.Logic;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public partial class DeviceConfigViewModel : DeviceDocumentPanelViewModel, ICancelableProgressBusy
    {
        #region Methods

        /// <summary>
        /// Returns true only when every stage succeeded. When readOnlyReferencedChns is true, no
        /// channel read happens at all; channels are fetched only when it is false. A caller may
        /// pass its own ProgressHandler; otherwise one is created and subscribed to
        /// ParameterProgressHandlerOnPropertyChanged, and that subscription is undone in the
        /// finally block.
        /// </summary>
        public async Task<bool> ReadAllPRMandPZDandCHN(bool readOnlyReferencedPzds = true, bool readOnlyReferencedChns = true, CancellationToken? token = null, ProgressHandler ph = null)
        {
            string errorMessage;
            // This check fails before any state changes, so AllParametersRead and IsBusy keep
            // their previous values.
            if (!CommunicationBaseCanExecute(out errorMessage))
            {
                MessageBoxEx.Show(Application.Current.MainWindow, errorMessage, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);

                return false;
            }

            // Cleared up front so any failed or canceled read leaves it false; it is set back to
            // true only after all stages succeed.
            AllParametersRead = false;

            BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait;
            IsBusy = true;

            // Only a handler created here is unsubscribed later, so handlers supplied by the
            // caller keep their subscribers.
            var unregisterHandler = false;
            if (ph == null)
            {
                unregisterHandler = true;
                ph = new ProgressHandler();
                ph.PropertyChanged += ParameterProgressHandlerOnPropertyChanged;
            }

           
            try
            {
                Log.Info("Reading Deviceconfig started");
                ph.SetPercentage(50);


                var stopwatch = Stopwatch.StartNew();
                AppResponseReadDataObjects response;

                // Only AggregateException is caught here; other exceptions propagate out, and the
                // finally block still detaches the handler.
                try
                {
                    response = await RenlanixService.ReadDataObjectsAsync(DataObjectType.Parameter, token, ph);
                }
                catch (AggregateException ex)
                {
                    Log.Error(ex);
                    IsBusy = false;
                    // One message box is shown per inner exception. Parser exceptions put their
                    // message into the file-error text at $FILENAME$; any other inner exception
                    // shows the outer exception's message.
                    foreach (var innerException in ex.InnerExceptions) // Aggregate exception can contain multiple exceptions
                    {
                        Log.Error(innerException);
                        if (innerException is ActuatorControlFileFormatException parserException)
                        {
                            string message = SoftwareTexts.T_DeviceConfigViewModel_ReadParameterFileError.Replace("$FILENAME$", parserException.Message);
                            MessageBoxEx.Show(Application.Current.MainWindow, message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        else
                        {
                            MessageBoxEx.Show(Application.Current.MainWindow, ex.Message, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }

                    stopwatch.Stop();

                    return false;
                }

                // The same progress handler is reused for the PZD and channel reads that follow.
                ph.Finish();
                ph.SetPercentage(50);

                // Wrong protobuf data gets its own path: a statistics event carrying the device's
                // firmware version, serial number and order number, plus a message telling the
                // user to contact the service partner instead of the generic error text.
                if (response?.ServiceProtocol.HasError == true && response.ServiceProtocol.Error == ServiceError.WrongProtobufData)
                {
                    IsBusy = false;

                    AlriniaStatisticsLogger.SendEvent(new ActuatorErrorOccuredEvent(ActuatorProblem.PARERROR, PhysicalDeviceViewModel.FirmwareVersion,
                                                                                 PhysicalDeviceViewModel.SerialNumber, PhysicalDeviceViewModel.OrderNumber));

                    MessageBoxEx.ShowError(ViewModelLocator.Instance.MainView, SoftwareTexts.T_DeviceConfigViewModel_TheConfigCouldNotBereadPleaseContactYourServicePartner);

                    return false;
                }

                // A canceled parameter read returns false without showing any message.
                if (response?.IsCanceled ?? false)
                {
                    IsBusy = false;
                    return false;
                }

                // A null response counts as an error, so all later stages are skipped.
                bool hasErrors = response == null || response.Error;

                AppResponseReadDataObjects pzdResponse = null;

                if (!hasErrors)
                {
                    // By default only the PZDs the data definition reports as relevant are read;
                    // passing false reads every PZD.
                    if (readOnlyReferencedPzds)
                    {
                        pzdResponse = await RenlanixService.ReadDataObjectsAsync(RenlanixService.DataDefinitionServiceRenlanix.GetRelevantProcDataObjects(), token, ph);
                    }
                    else
                    {
                        pzdResponse = await RenlanixService.ReadDataObjectsAsync(DataObjectType.Pzd, token, ph);
                    }

                    hasErrors = pzdResponse == null || pzdResponse.Error;
                }

                // pzdResponse is non-null only if the PZD read was attempted.
                if (pzdResponse != null && pzdResponse.IsCanceled)
                {
                    IsBusy = false;
                    return false;
                }

                // The channel response is stored in pzdResponse, replacing the PZD result. With
                // the default arguments (true, true) no channel read happens, and this block
                // re-checks the PZD response instead. In this check a cancellation also counts as
                // an error.
                if (!hasErrors)
                {
                    if (!readOnlyReferencedChns)
                    {
                        pzdResponse = await RenlanixService.ReadDataObjectsAsync(DataObjectType.Channel, token, ph);
                    }

                    hasErrors = pzdResponse == null || pzdResponse.IsCanceled || pzdResponse.Error;
                }

                if (pzdResponse != null && pzdResponse.IsCanceled)
                {
                    IsBusy = false;
                    return false;
                }

                stopwatch.Stop();

                ph.Finish();
                Log.Info("Reading Deviceconfig finished");

                // The message starts with the generic text and adds the service-protocol error
                // texts of the parameter response and of the last PZD or channel response.
                if (hasErrors)
                {
                    IsBusy = false;
                    StringBuilder message = new StringBuilder(SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheConfiguration);

                    if (response != null && response.ServiceProtocol.HasError)
                    {
                        message.AppendLine().AppendLine();
                        message.AppendLine(response.ServiceProtocol.Error.GetDisplayText(response.ServiceProtocol.ErrorMessage));
                    }

                    if (pzdResponse != null && pzdResponse.ServiceProtocol.HasError)
                    {
                        message.AppendLine();
                        message.AppendLine(pzdResponse.ServiceProtocol.Error.GetDisplayText(pzdResponse.ServiceProtocol.ErrorMessage));
                    }

                    MessageBoxEx.ShowError(ViewModelLocator.Instance.MainView, message.ToString());

                    return false;
                }

                AllParametersRead = true;


                // Reports the total read time in seconds and the current user level to statistics.
                AlriniaStatisticsLogger.SendEvent(new ReadFullConfigurationEvent(stopwatch.Elapsed.TotalSeconds, UserInfoManager.UserLevelSubject.GetSubject("ReadAllPRMandPZDandCHN").Value.Level));

                // IsBusy is reset and commands are re-queried at ContextIdle priority. Because
                // this is awaited, true is returned only after that has run.
                await _dispatcher.BeginInvoke(new Action(() =>
                                                         {
                                                             IsBusy = false;
                                                             CommandManager.InvalidateRequerySuggested();
                                                         }), DispatcherPriority.ContextIdle);
                return true;
            }   
            finally
            {
                if (unregisterHandler)
                {
                    ph.PropertyChanged -= ParameterProgressHandlerOnPropertyChanged;
                }
            }
        }


        /// <summary>
        /// Returns false when no menu item carries the command id, true when the item has no rule,
        /// and otherwise the rule's IsFulfilled.
        /// </summary>
        public bool RuleOfCommandSatisfied(CommandId cmdId)
        {
            var c = AllCommandMenuItems.FirstOrDefault(x => x.CmdId == (int)cmdId);

            if (c == null)
            {
                return false;
            }

            return c.Rule?.IsFulfilled ?? true;
        }

        /// <summary>
        /// Comes from the root folder's active children whose data objects are visible.
        /// </summary>
        public IEnumerable<MenuItemDataObject> GetAllVisibleDataObjectMenuItems()
        {
            return MenuRootFolder.AllActiveChildrenDataObjectVisible;
        }

        public void OpenDatasetDiff()
        {
            ViewModelLocator.Instance.MainViewModel.OpenDatasetDiff(RenlanixDeviceInfoService);
        }

        public void OpenSimulationIOsDialog()
        {
            // The window key includes this view model's InstanceGuid, so each configuration gets
            // its own simulation window. If that window is already open, it is brought to the
            // front instead.
            string instanceId = InstanceGuid + "_StatusSimulationInterfaceWindow";

            if (WindowHelper.BringToFrontIfOpen(instanceId))
            {
                return;
            }

            StatusSimulationInterfaceViewModel viewModel = new StatusSimulationInterfaceViewModel(this);

            WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, new StatusSimulationInterfaceWindow(), viewModel, instanceId);
        }

        public void ScrollIntoView(MenuItem menuItemViewModel)
        {
            // The view receives this through MVVM Light's default messenger and does the actual
            // scrolling.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new ScrollIntoViewMessage(this, menuItemViewModel));
        }

        /// <summary>
        /// The name is built from the production-date and actuator-type parameters; either may be
        /// null when the list lacks it. The .cdf extension is appended, and the file is written in
        /// targetDir.
        /// </summary>
        public static void SaveDataObjectsInFile(RenlanixDeviceInfoService renlanixDeviceInfoService, string targetDir, List<DataObjectRenlanix> allParameters)
        {
            var productionDateDataObject = allParameters.FirstOrDefault(x => x.ID == DataObjectHelper.GetIdentifier(ParameterId.PRM_2176_Device_Production_Date));
            var actuatorTypeDataObject = allParameters.FirstOrDefault(x => x.ID == DataObjectHelper.GetIdentifier(ParameterId.ACTUATOR_TYPE));

            string filename = CreateCdfFilename(productionDateDataObject, actuatorTypeDataObject);

            filename += ".cdf";
            WriteDataObjectsToFile(renlanixDeviceInfoService, Path.Combine(targetDir, filename), allParameters);
        }

        public bool NavigateToMenuItem(MenuItem selectedItem)
        {
            // Ancestors are expanded first so the item exists in the visible tree before it is
            // selected.
            selectedItem.Parent?.ExpandUntilRoot();
            selectedItem.Parent?.Expand();

            // Both Invoke calls are synchronous and run at ContextIdle, so pending layout finishes
            // before each selection change. Setting SelectedMenuItem to null first forces a change
            // notification even when the parent is already selected.
            _dispatcher.Invoke(() =>
                               {
                                   SelectedMenuItem = null;
                                   SelectedMenuItem = selectedItem.Parent;
                               }, DispatcherPriority.ContextIdle);
            

            _dispatcher.Invoke(() =>
                               {

                                   // Same null-then-set pattern on the submenu, so re-selecting
                                   // the current item still triggers selection handling.
                                   MainSubMenu.Activate();
                                   MainSubMenu.SelectedItem = null;
                                   MainSubMenu.SelectedItem = selectedItem;
                                   ScrollIntoView(selectedItem);
                               }, DispatcherPriority.ContextIdle);

            // Returns the item's visibility, not whether the selection succeeded.
            return selectedItem.IsVisible;
        }

        /// <summary>
        /// Returns null when no visible menu item has this id; if several match, the first one is
        /// used.
        /// </summary>
        public bool? NavigateToFirstDataObject(string objectId)
        {
            var di = AllDataObjectMenuItems.FirstOrDefault(x => x != null && x.DataObject?.ID == objectId && x.IsVisible);

            if (di == null)
            {
                return null;
            }
            return NavigateToMenuItem(di);
        }

        /// <summary>
        /// Does nothing when the service is missing or disconnected. With reset, every current
        /// subscription is dropped; otherwise only the difference from the visible PZDs is sent.
        /// </summary>
        public async void UpdateDataObjectSubscriptions(bool reset)
        {
            if (RenlanixService?.IsConnected != true)
            {
                return;
            }

            try
            {
                if (reset)
                {
                    IsIndeterminate = true;
                    BusyMessage = SoftwareTexts.T_DeviceConfigViewModel_DataObjectsAreBeingUnsubscribed;
                    IsBusy = true;
                    // The list is copied before clearing so that the removed objects can still be
                    // sent to the device.
                    var removeList = _subscribedProcessData.ToList();
                    _subscribedProcessData.Clear();
                    await RenlanixService.WriteMonitoringsAsync(removeList, false);
                }
                else
                {
                    // For each selected submenu, this collects the visible PZD objects under its
                    // parent whose parents are expanded up to that parent.
                    var currentVisibleProcessData = SelectedSubMenus.SelectMany(x =>
                                                                                {
                                                                                    return x.Parent.AllActiveChildrenDataObjectVisible.Where(
                                                                                            y => y.DataObject.DataObjectType == DataObjectType.Pzd &&
                                                                                                 y.AreParentsExpanded(x.Parent)).Select(z => z.DataObject).ToList();
                                                                                });

                    // Example: subscribed {A, B}, visible {B, C} gives remove {A} and add {C}; B
                    // stays subscribed without a new request.
                    var removeSubscriptionList = _subscribedProcessData.Where(pzd => !currentVisibleProcessData.Contains(pzd)).ToList();

                    var addSubscriptionList = currentVisibleProcessData.Where(pzd => !_subscribedProcessData.Contains(pzd)).Cast<DataObjectRenlanix>().ToList();

                    if (removeSubscriptionList.Any())
                    {
                        IsIndeterminate = true;
                        BusyMessage = SoftwareTexts.T_DeviceConfigViewModel_DataObjectsAreBeingUnsubscribed;
                        IsBusy = true;
                        foreach (var pzd in removeSubscriptionList)
                        {
                            // The local list is updated before the service call is awaited.
                            _subscribedProcessData.Remove(pzd);
                        }

                        await RenlanixService.WriteMonitoringsAsync(removeSubscriptionList, false);
                    }

                    if (addSubscriptionList.Any())
                    {
                        IsIndeterminate = true;
                        BusyMessage = SoftwareTexts.T_DeviceConfigViewModel_DataObjectsAreBeingSubscribed;
                        IsBusy = true;
                        _subscribedProcessData.AddRange(addSubscriptionList);
                        await RenlanixService.WriteMonitoringsAsync(addSubscriptionList, true);
                    }
                }
            }
            finally
            {
                // Runs on every path, including when nothing changed or a write throws, so the
                // busy layer is always cleared.
                IsIndeterminate = false;
                IsBusy = false;
            }
        }

        #endregion // Methods
    }
}
