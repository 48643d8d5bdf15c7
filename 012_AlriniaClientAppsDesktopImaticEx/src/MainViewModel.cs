/*
 * Builds the application's single main view model, which wires device connectivity, the ribbon,
 * the center panels and the status bar together. The private constructor runs once through
 * Instance. It builds an ActuatorConnector for Bluetooth Classic, Bluetooth LE, serial, infrared
 * serial and Imatic devices, and publishes view models for it on ViewModelProvider. It then
 * subscribes to the connector view model's observables to drive the busy layer and the cancel
 * button. Each actuator added to the connector's collection gets its own CenterPanelActuator and
 * ribbon context category. Closing that panel removes and disposes the actuator again. OnLoaded
 * opens any files passed as startup arguments.
 */
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.StatusBar;
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;
using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
using Alrinia.Client.Modules.Actuators.FX.Logic;
using Alrinia.Client.Modules.Actuators.FX.View;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PinInput;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PlainDeviceConnector;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Portable.Service.Resources.Imatic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ClickOnceUpdate;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Center;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Status;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using ReactiveUI;
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Application = System.Windows.Application;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3;

public class MainViewModel : MainViewModelBase, ICancelableBusy, IBusy
{
    /// <summary>
    /// Passed to the ClickOnce update check as the file extensions the application handles.
    /// </summary>
    private readonly string[] _fileExtensions = { ".im2" };
    private readonly ActuatorConnector _actuatorConnector;
    /// <summary>
    /// Static guard set for the duration of the constructor, so re-entrant construction can be
    /// detected.
    /// </summary>
    private static bool _creationOnGoing;
    private static MainViewModel _instance;
    private bool _showCancelButton;
    private string _cancelButtonTitle;

    /// <summary>
    /// Lazily creates the instance on first access. _instance is only assigned after the
    /// constructor returns, so any read of Instance from inside the constructor would start a
    /// second construction.
    /// </summary>
    public static MainViewModel Instance => _instance ?? (_instance = new MainViewModel());

    public override RibbonProviderBase RibbonProviderBase => RibbonProvider;

    public override CenterProviderBase CenterProviderBase => CenterViewModelProvider;

    public override StatusBarProviderBase StatusBarProviderBase => StatusBarProvider;

    public RibbonProvider RibbonProvider { get; }

    public CenterProviderBase CenterViewModelProvider { get; }

    public StatusBarProvider StatusBarProvider { get; }

    public ICommand CancelButtonCommand { get; }

    public bool ShowCancelButton
    {
        get => _showCancelButton;
        set => this.RaiseAndSetIfChanged(ref _showCancelButton, value);
    }

    public string CancelButtonTitle
    {
        get => _cancelButtonTitle;
        set => this.RaiseAndSetIfChanged(ref _cancelButtonTitle, value);
    }

    public string[] StartupArgs { get; set; }

    private MainViewModel() : base(true)
    {
        // Trips exactly in the re-entrant case described on Instance. Code reached from the
        // constructor that reads MainViewModel.Instance finds _instance still null, calls the
        // constructor again, sees the flag already true and throws.
        if (_creationOnGoing)
            throw new Exception(
                "MainViewModel ist noch nicht komplett erstellt. Erst  nach kompletter Erstellung kann auf das MainViewModel zugegriffen werden!");

        _creationOnGoing = true;

        var viewModelProvider = ViewModelProvider.Instance;

        // Service and manufacturer editions are treated as one flag elsewhere, set from the app
        // configuration before any connector or view is built.
        ImaticExplorerApplicationEdition.IsManufacturerOrServiceEdition =
            ImaticAppConfiguration.Instance.IsServiceVersion || ImaticAppConfiguration.Instance.IsManufactureVersion;

        LocalizationService.Instance.AddDataObjectResource(PridatraSoftwareTexts.ResourceManager);

        // The serial link uses 9600 baud and the infrared serial link uses 57600 baud, both with 8
        // data bits, no parity, one stop bit and no handshake. Imatic devices ask for a PIN
        // through PinCallback.
        _actuatorConnector = new ActuatorConnectorBuilderFX()
                             .AddBluetoothClassicSupport()
                             .AddBluetoothLowEnergySupport()
                             .AddSerialPortSupport(9600, Handshake.None, Parity.None, 8, StopBits.One, false)
                             .AddInfraredSerialPortSupport(57600, Handshake.None, Parity.None, 8, StopBits.One, true)
                             .AddImaticSupport(PinCallback, false, true, null)
                             .Build();

        var actuatorConnectorViewModel = new ActuatorConnectorViewModel(_actuatorConnector);
        viewModelProvider.ActuatorConnectorViewModel = actuatorConnectorViewModel;
        viewModelProvider.PlainDeviceConnectorViewModel = new PlainDeviceConnectorViewModel(_actuatorConnector);
        // Every actuator added to the connector's collection is turned into an opened center panel
        // by ActuatorsOnCollectionChanged.
        viewModelProvider.ActuatorConnectorViewModel.Actuators.CollectionChanged += ActuatorsOnCollectionChanged;

        RibbonProvider = new RibbonProvider();
        CenterViewModelProvider = new CenterProviderBase();
        StatusBarProvider = new StatusBarProvider();

        // The guard is cleared only after all three providers exist, so later code can safely use
        // Instance.
        _creationOnGoing = false;

        var connectingObs = actuatorConnectorViewModel.ConnectingObs;

        // While a connection attempt runs, the busy layer and cancel button are shown. Both are
        // hidden together when the observable emits false.
        connectingObs.GetSubject()
                     .Do(x =>
                     {
                         IsBusy = x;
                         ShowCancelButton = x;
                         CancelButtonTitle = SoftwareTexts.T_Cancel;
                     })
                     .Subscribe()
                     .DisposeWith(CompositeDisposable);

        // The cancel command is enabled only while connecting and not yet cancelled. For example,
        // connecting=true with cancelled=false enables it, and a following cancelled=true disables
        // it again. The result is observed on the main thread because it drives UI state.
        CancelButtonCommand = ReactiveCommand.Create(CancelConnect,
                                                     connectingObs.GetSubject()
                                                                  .CombineLatest(
                                                                      ViewModelProvider.Instance.ActuatorConnectorViewModel
                                                                          .ConnectingCancelledObs.GetSubject(),
                                                                      (connecting, connectingCancelled) =>
                                                                          connecting && !connectingCancelled)
                                                                  .ObserveOn(MainThreadHelper.MainThreadScheduler))
                                             .DisposeWith(CompositeDisposable);

        actuatorConnectorViewModel.CurrentConnection.GetSubject()
                                  .Do(x =>
                                  {
                                      // A null connection means no attempt is under way, so the
                                      // busy text is cleared.
                                      if (x == null)
                                      {
                                          BusyMessage = null;
                                          return;
                                      }

                                      // The device name is preferred over the address when it is
                                      // non-empty, then substituted for the $NAME$ placeholder in
                                      // the localized text.
                                      var name = x.DeviceConnectionInfo.Address;
                                      if (!string.IsNullOrEmpty(x.DeviceConnectionInfo.Name))
                                          name = x.DeviceConnectionInfo.Name;

                                      BusyMessage = SoftwareTexts.T_ConnectionIsBeingEstablished.Replace("$NAME$", name);
                                  })
                                  .Subscribe()
                                  .DisposeWith(CompositeDisposable);

        // Splash progress moves to 80 here. MainWindow sets 100 and closes the splash once the
        // window has loaded.
        SplashScreenControllerSingleton.Instance.ViewModel.SetProgress(80);
    }

    public async Task CheckForApplicationUpdates(bool showNegativeCheckResult = false)
    {
        var clickOnceUpdateCheck = new ClickOnceUpdateCheck(showNegativeCheckResult, _fileExtensions);
        var updateCheckInfo = await clickOnceUpdateCheck.CheckForUpdates();
        // A null result means no evaluation is done.
        if (updateCheckInfo != null)
            clickOnceUpdateCheck.EvaluateUpdateCheckResult(updateCheckInfo);
    }

    protected override void DisposeImpl()
    {
        // Disposes both the connector and its view model, which the constructor created and
        // published on ViewModelProvider.
        _actuatorConnector?.Dispose();
        ViewModelProvider.Instance.ActuatorConnectorViewModel?.Dispose();
    }

    protected override void OnLoaded()
    {
        base.OnLoaded();

        // Null or empty arguments mean nothing to open.
        if (StartupArgs == null || !StartupArgs.Any())
            return;

        // Files are opened one after another on the UI dispatcher, each awaited before the next.
        // OnLoaded does not wait for the whole sequence to finish.
        Application.Current.Dispatcher.Invoke(async () =>
        {
            foreach (var startupArg in StartupArgs)
            {
                var filePath = startupArg.Replace("file:///", string.Empty);
                Log.Info("Try to open with File Argument {0}", filePath);
                if (File.Exists(filePath))
                    await ParameterisationManager.Create(filePath, null, null);
            }
        });
    }

    protected override void OnContentPanelClosed(object sender, EventArgs e)
    {
        var documentContentPanel = sender as DocumentContentPanel;
        // Falls back to the base behaviour when the sender is not a document panel, when it
        // belongs to an actuator panel, or when its parent holds other than exactly one document
        // view.
        if (documentContentPanel == null ||
            documentContentPanel.Parent is CenterPanelActuator ||
            documentContentPanel.Parent.DocumentViews.Count != 1)
        {
            base.OnContentPanelClosed(sender, e);
            return;
        }

        // When the closing panel is its parent's only document, the parent is closed as well,
        // before the base handling runs.
        if (documentContentPanel.Parent.DocumentViews.First().Equals(documentContentPanel))
            documentContentPanel.Parent.Close();

        base.OnContentPanelClosed(sender, e);
    }

    protected override void ShowCategoryAndHideOthersOfSameType(ContextCategory contextCategory)
    {
        base.ShowCategoryAndHideOthersOfSameType(contextCategory);
        // Only a null category triggers the fallback below.
        if (contextCategory != null)
            return;

        (RibbonProviderBase.CategoriesProvider.Categories
                           .FirstOrDefault(x => x is ContextCategory category &&
                                                category.ProviderType == typeof(ContextCategoryProviderActuator))
            as ContextCategory)?.Show();
    }

    private void CancelConnect()
    {
        ViewModelProvider.Instance.ActuatorConnectorViewModel.CancelConnect();
    }

    private void CreateAndOpenCenterLayoutActuator(ActuatorViewModel actuatorViewModel)
    {
        // Construction order matters: the command service wraps the panel, the actuator view model
        // is initialised with that service, and only then is the panel initialised.
        var centerPanelActuator = new CenterPanelActuator(actuatorViewModel);
        var actuatorCommandService = new ActuatorCommandService(centerPanelActuator);
        actuatorViewModel.Init(actuatorCommandService);
        centerPanelActuator.Init();

        var contextCategoryProvider = new ContextCategoryProviderActuator(centerPanelActuator);
        contextCategoryProvider.Init();

        OpenCenterPanel(centerPanelActuator, null);
        // Links the first content panel of the left layout collection to the actuator's ribbon
        // context category and selects it.
        LinkAndSelect(centerPanelActuator.LayoutCollectionLeft.LayoutContentPanels.First(),
                      contextCategoryProvider.ContextCategory);

        // Unsubscribed again in CenterLayoutActuatorClosed.
        centerPanelActuator.Closed += CenterLayoutActuatorClosed;
    }

    private void ActuatorsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Only additions open panels. Removals, replacements and resets are ignored here.
        if (e.Action != NotifyCollectionChangedAction.Add)
            return;

        foreach (var actuatorViewModel in e.NewItems.Cast<ActuatorViewModel>())
            CreateAndOpenCenterLayoutActuator(actuatorViewModel);
    }

    private void CenterLayoutActuatorClosed(object sender, EventArgs e)
    {
        // Detaches the handler before removing the actuator, then lets the connector view model
        // remove and dispose it.
        var centerPanelActuator = (CenterPanelActuator)sender;
        centerPanelActuator.Closed -= CenterLayoutActuatorClosed;
        ViewModelProvider.Instance.ActuatorConnectorViewModel.RemoveAndDispose(centerPanelActuator.ActuatorViewModel);
    }

    /// <summary>
    /// Called by the Imatic connector when a device needs a PIN. It shows a modal PIN dialog owned
    /// by MainView and returns an already completed task.
    /// </summary>
    private Task<string> PinCallback()
    {
        System.Windows.Window pinInputWindow = new PinInputWindow();
        var pinInputViewModel = new PinInputViewModel();

        // A cancelled dialog yields null instead of a PIN.
        if (!WindowHelper.ShowWindowModal(MainView, pinInputWindow, pinInputViewModel, ""))
            return Task.FromResult<string>(null);

        // A fixed suffix is appended to the entered PIN before it is handed to the connector.
        return Task.FromResult(pinInputViewModel.PinEntered + "<PIN_SUFFIX>");
    }
}
