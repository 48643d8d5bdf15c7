/*
 * Wraps one iMatic device connection and its communication manager, data definition service and
 * faceplate into a single actuator. The constructor derives streams for connection error, pause
 * state and metadata, and picks a firmware update manager by the communication manager's concrete
 * type. It gathers its long-lived subscriptions and the faceplate in a CompositeDisposable.
 * Restart resets the device over a short-lived legacy manager on the same streams, then resumes
 * the main manager. Polling interruption flips a static flag on DataObjectImatic, which every
 * instance shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Proto;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.StatusInterface;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using ActuatorInfoService = Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using DynamicData;
using ReactiveUI;
using Serilog;
using BaseDataDefinitionFacade = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade.DataDefinitionFacade;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic
{
  public sealed class ImaticActuator : Actuator
  {
    // Value written to System Reset, which will cause a restart.
    private const string RESTART_MAGIC_VALUE = "37";
    /// <summary>
    /// Holds the error subscription, the faceplate and the FeatureFilter subscription, and is
    /// released inside Dispose.
    /// </summary>
    private CompositeDisposable _compositeDisposable = new CompositeDisposable();
    private readonly List<DataObject> _pollingInterruptedDataObjects = new List<DataObject>();
    /// <summary>
    /// Static, so one change affects every ImaticActuator instance.
    /// </summary>
    public static int DefaultPollingInterval { get; set; } = 1000;
    public static int FastPollingInterval { get; set; } = 300;

    private readonly SemaphoreSlim _gate = new SemaphoreSlim(1);
    private readonly IDisposable _errorSub;

    public IDeviceConnection Connection { get; }
    public override MenuItemFolder SpecialFunctions { get; }
    public override MenuItemFolder DeviceIdFolder { get; }
    /// <summary>
    /// With no Connection the stream emits a single false and completes.
    /// </summary>
    public override IObservable<bool> IsConnected => Connection?.IsConnectedStream ?? Observable.Return(false);
    public override IStatusInterfaceService StatusInterface { get; }
    /// <summary>
    /// Casts the iMatic facade to the base facade; any null link in the chain yields a null serial
    /// number.
    /// </summary>
    public override string SerialNumber => ((BaseDataDefinitionFacade)DataDefinitionFacade)?.ControlSerialNumber?.ValueAbstract?.DisplayValue;
    public IImaticCommunicationManager CommunicationManager { get; }
    public IImaticFirmwareUpdateManager FirmwareUpdateManager { get; }
    public ImaticDataDefinitionFacade DataDefinitionFacade { get; }
    public override IObservable<IActuatorMetadata> ActuatorMetadata { get; }

    /// <summary>
    /// The cast relies on the ImaticDataDefinitionService handed to the base constructor.
    /// </summary>
    public ImaticDataDefinitionService ImaticDataDefinitionService =>
      (ImaticDataDefinitionService)DataDefinitionService;

    public IObservable<bool> IsCommunicationError { get; }
    public IObservable<bool> IsCommunicationPaused { get; }

    /// <summary>
    /// Mirrors the static DataObjectImatic.InterruptPolling value this instance last set.
    /// </summary>
    public bool PollingInterrupted { get; private set; }

    public ImaticActuator(ActuatorInfoService.ActuatorInfo info, IActuatorAuthorization authorization,
      IImaticCommunicationManager communicationManager, ImaticDataDefinitionService dataDefinitionService,
      IDeviceConnection connection)
      : base(ProductType.iMatic, info, authorization, dataDefinitionService)
    {
      Connection = connection;
      CommunicationManager = communicationManager;

      // Any communication error triggers DisconnectAsync on the main thread scheduler; the
      // returned task is not awaited.
      _errorSub = CommunicationManager.CommunicationErrorObs
        .ObserveOn(MainThreadHelper.MainThreadScheduler)
        .Subscribe(_ => DisconnectAsync())
        .DisposeWith(_compositeDisposable);

      // Uses a fixed menu id; the result is null if the repository returns no MenuItemFolder.
      DeviceIdFolder = DataDefinitionService.MenuRepository.Get("FOLDER_79A57B27-9ADD-11D6-90B5-0060084F2059") as MenuItemFolder;
      InitializationService = new InitializationService(dataDefinitionService);
      DataDefinitionFacade = new ImaticDataDefinitionFacade(dataDefinitionService);

      // The faceplate is added to the composite so it is disposed with the actuator.
      var faceplate = ImaticFaceplateFactory.Create(info, DataDefinitionFacade, communicationManager);
      Faceplate = faceplate;
      _compositeDisposable.Add(faceplate);

      // True only while connected, the manager is running and the actual value array's
      // ReadWriteState is Error; CombineLatest emits nothing until all three sources have emitted
      // once.
      IsCommunicationError = Observable.CombineLatest(
        IsConnected,
        faceplate.DataDefinitionFacade.ActualValueArray.WhenNotifyPropertyChanged(nameof(DataObject.ReadWriteState), x => x.Value.ReadWriteState),
        communicationManager.IsRunningObs,
        (connected, valueState, isRunning) => connected && isRunning && valueState == ReadWriteState.Error
      );

      // Paused means connected while the communication manager is not running.
      IsCommunicationPaused = Observable.CombineLatest(
        IsConnected,
        communicationManager.IsRunningObs,
        (connected, isRunning) => connected && !isRunning
      );

      // An unrecognised manager type throws here, so the actuator cannot be built without a
      // matching firmware update manager.
      switch (communicationManager)
      {
        case ImaticLegacyCommunicationManager legacyCommunicationManager:
          FirmwareUpdateManager = new LegacyFirmwareUpdateManager(
            DataDefinitionFacade, legacyCommunicationManager, connection);
          break;
        case ImaticProtobufCommunicationManager protobufCommunicationManager:
          FirmwareUpdateManager = new ProtoFirmwareUpdateManager(DataDefinitionFacade
            , protobufCommunicationManager, connection);
          break;
        default:
          throw new NotImplementedException();
      }

      // Each time a value's ValueObs subject emits, Switch moves to a fresh WhenAnyValue on that
      // data object's Value. Replay(1).RefCount shares one subscription, replays the latest
      // metadata to late subscribers and drops the sources after the last subscriber leaves.
      ActuatorMetadata = Observable.Create<ImaticActuatorMetadata>(observer =>
      {
        return Observable.CombineLatest(
            Observable.Switch(DataDefinitionFacade.TagKKS.Value.ValueObs.GetSubject()
              .Select(_ => DataDefinitionFacade.TagKKS.WhenAnyValue(x => x.Value))),
            Observable.Switch(DataDefinitionFacade.ActuatorSerialNumber.Value.ValueObs.GetSubject()
              .Select(_ => DataDefinitionFacade.ActuatorSerialNumber.WhenAnyValue(x => x.Value))),
            Observable.Switch(DataDefinitionFacade.CommissionNumber.Value.ValueObs.GetSubject()
              .Select(_ => DataDefinitionFacade.CommissionNumber.WhenAnyValue(x => x.Value))),
            (tag, serial, commission) =>
              new ImaticActuatorMetadata(tag.Value, serial.Value, commission.Value))
          .Subscribe(observer);
      }).Replay(1).RefCount();

      // Without ITFIN, StatusInterface stays null.
      if (DataDefinitionFacade.ITFIN != null)
      {
        StatusInterface = new ImaticStatusInterface(DataDefinitionFacade, authorization, ProductType);
      }

      // An empty subscription kept alive in the composite until Dispose.
      DataDefinitionFacade.FeatureFilter.Value.ValueObs.GetSubject()
        .Subscribe()
        .DisposeWith(_compositeDisposable);
    }

    /// <summary>
    /// Returns false at the first failed step; a failure after the pause returns without calling
    /// ResumeAsync, so the main manager stays paused.
    /// </summary>
    public async Task<bool> Restart()
    {
      DataDefinitionFacade.SystemReset.ValueAbstract.SetValueBase(RESTART_MAGIC_VALUE, OriginOfValue.FromMultipleObjectsValue);
      if (!await DataDefinitionFacade.SystemReset.WriteValueAsync())
      {
        return false;
      }

      // Pausing first keeps the main manager off the streams the temporary manager is about to
      // use.
      await CommunicationManager.PauseAsync();

      // Check the actuator sends a response during the restart
      var communicationManager = ImaticLegacyCommunicationManager.Create(Connection.InputStream, Connection.OutputStream, true, true, "LCM");
      var numberTries = 0;
      var responseFound = false;
      var goodResponsesReceivedInARow = 0;
      // Up to 40 pings, each with a 250 ms preferred timeout, so about 10 s if every ping times
      // out.
      while (numberTries < 40 && !responseFound)
      {
        var response = await communicationManager.SendAsync(new RequestPing { PreferredTimeout = TimeSpan.FromMilliseconds(250D) });

        // The counter is not reset on a failed ping, so three OK replies anywhere in the 40 tries
        // end the loop; OK, fail, OK, OK stops after the fourth try.
        if (response is PingResponse resp && resp.Code == PingResponseCode.Ok)
        {
          goodResponsesReceivedInARow++;
        }
        if(goodResponsesReceivedInARow >= 3)
        {
          responseFound = true;
        }

        numberTries++;
      }

      // The temporary manager is released before the info service reads from the same streams.
      await communicationManager.PauseAsync();
      communicationManager.Dispose();

      if (!responseFound)
      {
        return false;
      }

      // We need to use a separate ActuatorInfoService, in case a firmware update is in progress and this CommunicationManager is used and not yet paused.
      var info = await new ImaticActuatorInfoService(null, false, true).GetActuatorInfoAsync(Connection.InputStream, Connection.OutputStream);
      // A null info means the actuator gave no identification after the restart.
      if (info == null)
      {
        return false;
      }

      // The main manager is resumed only after the ping check and the info read have both
      // succeeded.
      await CommunicationManager.ResumeAsync();
      return true;
    }

    public override async Task DisconnectAsync()
    {
      // The flag is set before pausing, and Dispose then closes the connection along with
      // everything else.
      IsDisconnectingRequested = true;
      await CommunicationManager.PauseAsync();
      Dispose();
    }

    /// <summary>
    /// Pauses and disposes only the communication manager, then calls base.Dispose directly,
    /// skipping this class's Dispose. Connection, FirmwareUpdateManager, the composite and
    /// DataDefinitionService are left undisposed.
    /// </summary>
    public async Task DisposeKeepConnectionAsync()
    {
      await CommunicationManager.PauseAsync();
      CommunicationManager.Dispose();
      base.Dispose();
    }

    public override IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct)
    {
      // Progress is reported as a fraction, so 50 percent becomes 0.5. The cancelled flag is read
      // from the outer ct at each report, not from the Create token. Publish().RefCount lets
      // concurrent subscribers share one recursive read.
      return Observable.Create<ReadDataObjectServiceContext>(async (observer, token) =>
        {
          await MainMenu.ReadRecursiveAsynchronAsync(x =>
          {
            observer.OnNext(new ReadDataObjectServiceContext(false, ct.IsCancellationRequested,
              CommunicationError.None, 0, x.ProgressInPercent / 100d));
          }, ct, true);

          observer.OnCompleted();
        })
        .Publish()
        .RefCount();
    }

    public override void Dispose()
    {
      // Order is base, communication manager, firmware manager, connection, composite, then data
      // definition service; all but the last are null-checked.
      base.Dispose();
      CommunicationManager?.Dispose();
      FirmwareUpdateManager?.Dispose();
      Connection?.Dispose();
      _compositeDisposable?.Dispose();
      DataDefinitionService.Dispose();
    }

    /// <summary>
    /// Runs synchronously despite its name; the static flag affects polling of every
    /// DataObjectImatic, not only this actuator's.
    /// </summary>
    public void InterruptPollingAsync()
    {
      DataObjectImatic.InterruptPolling = PollingInterrupted = true;
    }

    public void ResumePollingAsync()
    {
      DataObjectImatic.InterruptPolling = PollingInterrupted = false;
    }
  }
}
