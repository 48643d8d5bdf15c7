/*
 * Builds the ReactiveUI commands that open tools for one actuator. These are the remote-control
 * and virtual operation-mode windows, a modal firmware-update window, document panels for
 * parameterisation, process data, status interface, event view and encoder maintenance, and a
 * polling toggle. All commands are created once in Init from the actuator view model taken from
 * the center panel passed to the constructor. That same panel is where already open documents are
 * looked up and new ones are opened. Each command's canExecute stream starts from the connection
 * state and, for some commands, adds the current user level of whichever actuator ActuatorSubject
 * holds, the mode-change flag or the status-interface service. Commands that open documents first
 * call CheckIfDocIsAlreadyOpen, so invoking one again selects the existing panel instead of
 * opening a second one.
 */
using RxVoid = ReactiveUI.Primitives.RxVoid;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Renlanix.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.OperationMode.VirtualOperationModeSwitch;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.RemoteControl;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.RemoteControl;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.EventView;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.ProcessData;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.StatusInterface;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Service;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.EventView;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Parameterisation;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common
{
    public class ActuatorCommandService : DisposableReactiveObject, IActuatorCommandService
    {
        /// <summary>
        /// Compared with the operation-mode switch's UiValue and requested through ChangeModeAsync
        /// before the firmware update or encoder maintenance may go on.
        /// </summary>
        public const  uint OperationModeOff = 2u;

        /// <summary>
        /// Taken from the center panel in the constructor; every command body and canExecute stream
        /// reads the actuator, its subjects and the connection observable from it.
        /// </summary>
        readonly ActuatorViewModel _actuatorViewModel;
        /// <summary>
        /// Used both to find an already open document of a view-model type and as the owner passed
        /// to OpenDocumentPanel for new documents.
        /// </summary>
        readonly CenterPanelActuator _centerPanelActuator;

        /// <summary>
        /// Setters are private and each command is assigned once in Init; the Fody [Reactive]
        /// weaving raises property change on assignment so bindings pick up the command.
        /// </summary>
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartRemoteControlCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartParameterizationCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartFirmwareUpdateCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartCommissioningCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartVirtualOperationModeSwitchCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartProcessDataCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartStatusInterfaceCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> TogglePollingCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartMaintenanceEncoderCommand { get; private set; }
        [Reactive] public ReactiveCommand<RxVoid, RxVoid> StartEventViewCommand { get; private set; }

        /// <summary>
        /// Both fields must be set before Init runs, because building the canExecute streams reads
        /// _actuatorViewModel immediately.
        /// </summary>
        public ActuatorCommandService(CenterPanelActuator centerPanelActuator)
        {
            _centerPanelActuator = centerPanelActuator;
            _actuatorViewModel   = centerPanelActuator.ActuatorViewModel;

            Init();
        }

        /// <summary>
        /// The canExecute parts that use Observable.Switch follow whichever actuator
        /// ActuatorSubject publishes. The CanChangeMode stream, however, is read from the actuator
        /// present when Init runs.
        /// </summary>
        void Init()
        {
            // Enabled only while connected and the user level is above 1. Switch drops the
            // previous actuator's CurrentUserLevelObs whenever ActuatorSubject publishes a new
            // actuator. CombineLatest emits only after both sources have produced a value, and
            // results are delivered on the main-thread scheduler. Example: connected with Level 1
            // gives false; connected with Level 2 gives true.
            StartRemoteControlCommand = ReactiveCommand.Create(() =>
                {
                    Window window;

                    // The window class follows the actuator's runtime type, and any other type
                    // throws. A throw inside a ReactiveCommand body is reported through the
                    // command's ThrownExceptions rather than opening a window.
                    if(_actuatorViewModel.Actuator is AlriniaActuatorBase)
                        window = new RemoteControlWindowRenlanix();
                    else if(_actuatorViewModel.Actuator is ImaticActuator)
                        window = new RemoteControlWindowImatic();
                    else
                        throw new InvalidOperationException($"Invalid type of actuator {_actuatorViewModel.Actuator.GetType()}");

                    // The view model is built by the factory from ActuatorSubject, not from the
                    // current actuator instance, and the window's full type name is passed as the
                    // last argument.
                    WindowHelper.ShowWindow(MainViewModelBase.MainView,
                                            window,
                                            RemoteControlViewModelFactory.Create(_actuatorViewModel.ActuatorSubject),
                                            window.GetType().ToString());
                },
                _actuatorViewModel.IsConnectedObs.GetSubject().CombineLatest(Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject()
                                                                                               .Select(x => x.Authorization.CurrentUserLevelObs)),
                                                                             (connected, userLevel) => connected && userLevel.Level > 1)
                                                    .Do(x => { })
                                                    .ObserveOn(MainThreadHelper.MainThreadScheduler));

            // Enabled whenever connected, with no user-level check; the document receives both the
            // data-definition view model and the actuator view model.
            StartParameterizationCommand = ReactiveCommand.Create(() =>
                {
                    if(CheckIfDocIsAlreadyOpen(typeof(ParameterisationViewModel)))
                        return;

                    var parameterisationViewModel = new ParameterisationViewModel(_actuatorViewModel.DataDefinitionViewModel,
                                                                                  _actuatorViewModel);

                    var contextCategoryProviderParameterisation =
                        new ContextCategoryProviderParameterisation(parameterisationViewModel);

                    // The provider must be initialised before its ContextCategory is read in the
                    // OpenDocumentPanel call below.
                    contextCategoryProviderParameterisation.Init();

                    var docPanel = new DocumentContentPanel(parameterisationViewModel,
                                                            "T_Ribbon_Parameterization", null);

                    MainViewModel.Instance.OpenDocumentPanel(_centerPanelActuator,
                                                             docPanel,
                                                             contextCategoryProviderParameterisation.ContextCategory);
                }, _actuatorViewModel.IsConnectedObs.GetSubject());

            // Runs asynchronously and only accepts an ImaticActuator. The canExecute selector
            // ignores the user level, so only the connection decides. The user-level stream still
            // has to emit once before CombineLatest produces any value.
            StartFirmwareUpdateCommand = ReactiveCommand.CreateFromTask(async () =>
                {
                    if(!(_actuatorViewModel.Actuator is ImaticActuator))
                        throw new InvalidOperationException($"Invalid type of actuator {_actuatorViewModel.Actuator.GetType()}");

                    // If the switch is not at OperationModeOff, the user is asked whether to
                    // switch. Any answer other than Yes, or a false result from ChangeModeAsync,
                    // ends the command without opening the window. The $NEWLINE$ placeholder in
                    // the text becomes a line feed.
                    if(_actuatorViewModel.Actuator.Faceplate.OperationMode.OperationModeSwitchDataObject.UiValue != OperationModeOff)
                    {
                        if(MessageBoxEx.ShowQuestion(System.Windows.Application.Current.MainWindow,
                                                     SoftwareTexts.T_ActionOnlyInOperationModeOff.Replace("$NEWLINE$",
                                                                                                          "\n"),
                                                     SoftwareTexts.T_Parametrization_WrongOperationMode) != MessageBoxResult.Yes)
                        {
                            return;
                        }

                        if(!await _actuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(OperationModeOff))
                            return;
                    }

                    var viewModel = new FirmwareUpdateViewModel(_actuatorViewModel);

                    var window = new FirmwareUpdateWindow(viewModel);
                    // Both OK and Cancel buttons are hidden. The await keeps the command executing
                    // until the modal window closes, and ReactiveCommand reports itself unable to
                    // execute while running.
                    window.ShowOkButton = window.ShowCancelButton = false;

                    await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, window, viewModel);
                }, _actuatorViewModel.IsConnectedObs.GetSubject().CombineLatest(Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject()
                                                                                                  .Select(x => x.Authorization.CurrentUserLevelObs)),
                                                                                (connected, userLevel) => connected)
                                                    .Do(x => { })
                                                    .ObserveOn(MainThreadHelper.MainThreadScheduler));

            StartCommissioningCommand = ReactiveCommand.Create(() =>
                {
                    MessageBoxEx.ShowInfo(Application.Current.MainWindow, "Not implemented!");
                }, _actuatorViewModel.IsConnectedObs.GetSubject());

            // For either accepted actuator type the same window class is created; the type test
            // only rejects other actuators by throwing.
            StartVirtualOperationModeSwitchCommand = ReactiveCommand.Create(() =>
                {
                    Window window;

                    if(_actuatorViewModel.Actuator is AlriniaActuatorBase)
                        window = new VirtualOperationModeSwitchWindow();
                    else if(_actuatorViewModel.Actuator is ImaticActuator)
                        window = new VirtualOperationModeSwitchWindow();
                    else
                        throw new InvalidOperationException($"Invalid type of actuator {_actuatorViewModel.Actuator.GetType()}");

                    // Enabled only when connected, the user level is above 1 and CanChangeMode is
                    // true. All three are combined latest and observed on the main-thread
                    // scheduler. Unlike remote control, the view model takes the actuator view
                    // model directly.
                    WindowHelper.ShowWindow(MainViewModelBase.MainView,
                                            window,
                                            new VirtualOperationModeSwitchViewModel(_actuatorViewModel),
                                            window.GetType().ToString());
                }, _actuatorViewModel.IsConnectedObs.GetSubject()
                                     .CombineLatest(Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject().Select(x => x.Authorization.CurrentUserLevelObs)),
                                                    _actuatorViewModel.Actuator.Faceplate.OperationMode.CanChangeMode,
                                                    (connected, userLevel, canChangeMode) => connected && userLevel.Level > 1 && canChangeMode)
                                     .Do(x => { })
                                     .ObserveOn(MainThreadHelper.MainThreadScheduler));

            // canExecute maps each connection value through IsProcessDataAvailable. The facade
            // check is therefore re-evaluated only when the connection observable emits, not when
            // the facade changes.
            StartProcessDataCommand = ReactiveCommand.Create(() =>
                {
                    if(CheckIfDocIsAlreadyOpen(typeof(ProcessDataMonitorViewModel)))
                        return;

                    var processDataMonitorViewModel = new ProcessDataMonitorViewModel(_actuatorViewModel);
                    var docPanel = new DocumentContentPanel(processDataMonitorViewModel, "T_MonitoringDialog_ProcessData_214", null);

                    MainViewModel.Instance.OpenDocumentPanel(_centerPanelActuator, docPanel);
                }, _actuatorViewModel.IsConnectedObs.GetSubject().Select(IsProcessDataAvailable));

            // Enabled only when connected and StatusInterfaceServiceObs has produced a non-null
            // service; both must have emitted before CombineLatest yields a value.
            StartStatusInterfaceCommand = ReactiveCommand.Create(() =>
                {
                    if(CheckIfDocIsAlreadyOpen(typeof(StatusInterfaceDocViewModel)))
                        return;

                    var statusInterfaceVM = new StatusInterfaceDocViewModel(_actuatorViewModel);

                    var docPanel = new DocumentContentPanel(statusInterfaceVM, "T_Ribbon_StatusInterface", null);

                    MainViewModel.Instance.OpenDocumentPanel(_centerPanelActuator, docPanel);
                }, _actuatorViewModel.IsConnectedObs.GetSubject().CombineLatest(_actuatorViewModel.StatusInterfaceServiceObs,
                                                                                (con, statusInterface) => con && statusInterface != null));

            // The ribbon context category is built from the inner EventViewViewModel rather than
            // the document view model. Its provider is initialised before ContextCategory is
            // passed on.
            StartEventViewCommand = ReactiveCommand.Create(() =>
                {
                    if(CheckIfDocIsAlreadyOpen(typeof(EventViewDocViewModel)))
                        return;

                    var eventViewVM = new EventViewDocViewModel(_actuatorViewModel);

                    var contextCategoryProviderDevice = new ContextCategoryProviderEventView(eventViewVM.EventViewViewModel);

                    contextCategoryProviderDevice.Init();

                    var docPanel = new DocumentContentPanel(eventViewVM, "T_Ribbon_EventView", null);

                    MainViewModel.Instance.OpenDocumentPanel(_centerPanelActuator, docPanel, contextCategoryProviderDevice.ContextCategory);
                }, _actuatorViewModel.IsConnectedObs.GetSubject());

            // Checks run in order: already open document, then user level of at least 3, then
            // operation mode. The document opens only after all of them pass. Example: the command
            // is enabled by connection alone, so a Level 2 user can invoke it, sees the
            // insufficient-level error and nothing opens.
            StartMaintenanceEncoderCommand = ReactiveCommand.CreateFromTask(async () =>
                {
                    if(CheckIfDocIsAlreadyOpen(typeof(MaintenanceEncoderDocViewModel)))
                        return;

                    if(_actuatorViewModel.Actuator.Authorization.CurrentUserLevel.Level < 3)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow,
                                               SoftwareTexts.T_InsufficientUserLevel);
                        return;
                    }

                    // Same confirmation and mode change as the firmware update: any answer other
                    // than Yes, or a false result from ChangeModeAsync, returns without opening
                    // the document.
                    if(_actuatorViewModel.Actuator.Faceplate.OperationMode.OperationModeSwitchDataObject.UiValue !=
                       OperationModeOff)
                    {
                        if(MessageBoxEx.ShowQuestion(Application.Current.MainWindow,
                                                     SoftwareTexts.T_ActionOnlyInOperationModeOff.Replace("$NEWLINE$", "\n"),
                                                     SoftwareTexts.T_Parametrization_WrongOperationMode) !=
                           MessageBoxResult.Yes)
                        {
                            return;
                        }

                        if(!(await _actuatorViewModel.Actuator.Faceplate.OperationMode.ChangeModeAsync(OperationModeOff)))
                            return;
                    }

                    var maintenanceEncoderViewModel = new MaintenanceEncoderDocViewModel(_actuatorViewModel);

                    var docPanel = new DocumentContentPanel(maintenanceEncoderViewModel, "T_Ribbon_MaintenanceEncoder", null);

                    MainViewModel.Instance.OpenDocumentPanel(_centerPanelActuator, docPanel);
                }, _actuatorViewModel.IsConnectedObs.GetSubject()
                                     .CombineLatest(Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject()
                                                                      .Select(x => x.Authorization.CurrentUserLevelObs)),
                                                    (connected, userLevel) => connected)
                                     .Do(x => { })
                                     .ObserveOn(MainThreadHelper.MainThreadScheduler));

            // Does nothing for actuators that are not ImaticActuator. PollingInterrupted picks the
            // direction. The returned tasks are not awaited, so the command completes without
            // waiting for polling to change.
            TogglePollingCommand = ReactiveCommand.Create(() =>
                {
                    if(_actuatorViewModel.Actuator is ImaticActuator imaticActuator)
                    {
                        if(imaticActuator.PollingInterrupted)
                            imaticActuator.ResumePollingAsync();
                        else
                            imaticActuator.InterruptPollingAsync();
                    }
                }, _actuatorViewModel.IsConnectedObs.GetSubject()
                                     .CombineLatest(Observable.Switch(_actuatorViewModel.ActuatorSubject.GetSubject().Select(x => x.Authorization.CurrentUserLevelObs)),
                                                    (connected, userLevel) => connected)
                                     .Do(x => { })
                                     .ObserveOn(MainThreadHelper.MainThreadScheduler));
        }

        /// <summary>
        /// Asks the center panel for an open document of the given view-model type. If one exists,
        /// it is selected and true is returned, which makes the calling command return early. A
        /// null result means none is open, so the caller goes on to create one.
        /// </summary>
        bool CheckIfDocIsAlreadyOpen(Type type)
        {
            var documentContentPanel = _centerPanelActuator.GetActuatorDocumentViewModel(type);

            if(documentContentPanel == null)
                return false;

            documentContentPanel.Select();

            return true;
        }

        /// <summary>
        /// Process data needs a connection and a data-definition facade that is an
        /// ImaticDataDefinitionFacade with a non-null ITFOUT. Any other facade type turns into null
        /// through as and ?. and so gives false. Example: connected with a non-Imatic facade gives
        /// false; disconnected gives false without touching the facade.
        /// </summary>
        bool IsProcessDataAvailable(bool con)
        {
            if(con)
                return (_actuatorViewModel.DataDefinitionViewModel.Facade as ImaticDataDefinitionFacade)?.ITFOUT != null;

            return false;
        }
    }
}
