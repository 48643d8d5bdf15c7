/*
 * Models one actuator reached through a communication manager and a device connection, and builds
 * every device service around one shared data definition facade. The constructor picks a file
 * manager by protocol version and wires the services. It builds shared, replayed observables for
 * the fieldbus type, the metadata and the write pipeline, and subscribes to communication errors
 * so that any error leads to a disconnect on the main thread scheduler. Init then reads the
 * identity parameters once and starts monitoring the name, the diagnosis classification, the
 * operation mode and the diagnosis flag objects, whose values feed DiagnosisStatusStream. Reads
 * pick a V1 or V2 service by protocol version, and Dispose releases the connection, the manager
 * and the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DateTimeService;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Diagnostics;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.EventLog;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Initialization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.TrippingTorques;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorDateTime;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Common.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.TrippingTorques;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.FileManager;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix
{
    /// <summary>
    /// Abstract base for these actuators; subclasses supply the faceplate through the protected
    /// Faceplate setter, since the constructor never sets it.
    /// </summary>
    public abstract class AlriniaActuatorBase : Base.Actuator
    {

        #region Fields

        /// <summary>
        /// Owned by this actuator: DisconnectAsync and Dispose both dispose it and set it to null,
        /// after which IsConnected and Connected fall back to false.
        /// </summary>
        private IDeviceConnection _deviceConnection;
        private IDisposable? _sub;
        private IDisposable? _readSub;
        /// <summary>
        /// Subscription to CommunicationErrorObs made in the constructor; it lives until Dispose,
        /// so errors keep causing disconnects until then.
        /// </summary>
        private IDisposable? _errorSub;
        private IDisposable? _globalSimulationSubscription;
        /// <summary>
        /// Set in Init only when the classification parameter exists; keeping it keeps the combined
        /// diagnosis stream subscribed until Dispose.
        /// </summary>
        private IDisposable? _diagnosisStatusSub;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Order matters here: FileManager is chosen before the characteristics and event log
        /// services are built from it, and DataDefinitionServiceRenlanix and DataDefinitionFacade
        /// are assigned before the Fieldbus and ActuatorMetadata pipelines read them.
        /// </summary>
        protected AlriniaActuatorBase(
            ProductType type, 
            RenlanixCommunicationManager deviceService,
            DataDefinitionServiceRenlanix dataDefinitionService,
            IDeviceStatusService deviceStatusService,
            DataObjectSimulationServiceRenlanix simulationService,
            IDeviceConnection deviceConnection, 
            ActuatorInfo info,
            RenlanixDataDefinitionFacade facade,
            IActuatorAuthorization authorization,
            ActuatorFeaturesRenlanix features) 
            : base(type, info, authorization, dataDefinitionService)
        {

            ConfigurationFolders = new[] { facade.ConfigurationFolder };

            // Every protocol version other than V2 gets the OBEX file manager, and only V2 gets
            // FileManager; both wrap the same communication manager.
            if (info.ProtocolVersion != ProtocolVersion.V2)
            {
                FileManager = new ObexFileManager(deviceService);

            }
            else
            {

                FileManager = new FileManager(deviceService);

            }
           
            Features = features;

            // Built once from the connection info, so it does not follow the later read of
            // FirmwareVersionPrm in Init.
            FirmwareVersion = new FirmwareVersion(info.FirmwareVersion);

            // The base constructor receives dataDefinitionService, so this cast expects the base
            // property to hold that Renlanix instance; any other type would throw
            // InvalidCastException.
            DataDefinitionServiceRenlanix = (DataDefinitionServiceRenlanix)DataDefinitionService;

            // The null checks give ArgumentNullException for a missing connection or communication
            // manager; the other services are stored without a check.
            _deviceConnection = deviceConnection ?? throw new ArgumentNullException(nameof(deviceConnection));
            CommunicationManager = deviceService ?? throw new ArgumentNullException(nameof(deviceService));
            SimulationService = simulationService;
            DataDefinitionFacade = facade;
            InitializationService = new RenlanixInitializationService(this);

            SimulationState = new RenlanixSimulationStateObserver(this);

            Diagnostics = new RenlanixDiagnostics(deviceStatusService, dataDefinitionService, this, facade);
            // Looks up PRM 181 by its identifier and casts it to an enum-valued data object; a
            // repository entry of another value type throws InvalidCastException here.
            var fieldbusPzd =
                (DataObjectRenlanix<DataObjectValueEnum>) DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.Get(
                    DataObjectHelper.GetIdentifier(ParameterId.PRM_181_SollFieldbus));

            // A missing value maps to None, and any other value is cast straight to the fieldbus
            // enum, then FieldbusFactory builds a new fieldbus object for each change. Replay(1)
            // with RefCount shares one upstream subscription and hands the latest object to late
            // subscribers; once the last subscriber leaves, the upstream subscription is disposed.
            Fieldbus =
                fieldbusPzd.Value.ValueObs.GetSubject().Select(x =>
                        !x.HasValue ? RenlanixFieldbusType.None : (RenlanixFieldbusType)x.Value)
                    .Select(x => FieldbusFactory.Create(x, DataDefinitionServiceRenlanix))
                    .Replay(1)
                    .RefCount();

            // ObserveOn moves the handling to the main thread scheduler. The task from
            // DisconnectAsync is dropped, which is harmless because that method completes
            // synchronously.
            _errorSub = CommunicationManager.CommunicationErrorObs
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(_ =>
                {
                    DisconnectAsync();
                });

            // The factory runs when the shared source connects, so each run creates a fresh
            // WriteDataObjectsService with its own cancellation token source.
            WriteChangedDataObjects = Observable.Create<ServiceContextOld>(observer =>
                {
                    var cancellationTokenSource = new CancellationTokenSource();

                    var writeService = new Service.WriteDataObjectsService(this, cancellationTokenSource.Token);
                    // The observer is attached before Start, so notifications raised as soon as
                    // the service starts still reach it.
                    var subscription = writeService.Observable.Subscribe(observer);
                    writeService.Start();

                    return subscription;
                })
                .ReusablePublish()
                .RefCount();


            // Both file services share the FileManager chosen above, so they follow the same OBEX
            // or V2 path.
            CharacteristicsService = new(FileManager);
            EventLogService = new(FileManager);
            SnapshotService = new(this);
            
            // CombineLatest emits only after each of the three subjects has produced a value once.
            // The lambda ignores the emitted values and reads DisplayValue from each parameter, so
            // the values act only as change triggers. Replay(1) gives late subscribers the last
            // metadata.
            ActuatorMetadata = Observable.Create<RenlanixActuatorMetadata>(observer => Observable.CombineLatest(
                DataDefinitionFacade.DeviceNamePrm.Value.ValueObs.GetSubject(),
                DataDefinitionFacade.ControlSerialNumberRenlanixPrm.Value.ValueObs.GetSubject(),
                DataDefinitionFacade.ControlOrderNumberRenlanixPrm.Value.ValueObs.GetSubject(),
                (name, serial, order) => new RenlanixActuatorMetadata(DataDefinitionFacade.DeviceNamePrm.Value.DisplayValue, DataDefinitionFacade.ControlSerialNumberRenlanixPrm.Value.DisplayValue, DataDefinitionFacade.ControlOrderNumberRenlanixPrm.Value.DisplayValue))
                .Subscribe(observer))
                .Replay(1)
                .RefCount();

            StatusInterface = new RenlanixStatusInterfaceService(facade, dataDefinitionService, authorization, features);
            DateTimeService = new RenlanixDateTimeService(deviceService);
            TrippingTorqueService = new RenlanixTrippingTorques(facade);

        }

        /// <inheritdoc />
        public override async Task Init()
        {
            // The base initialization runs first. Each read below is awaited in turn, so a read
            // that throws ends Init before any monitoring starts.
            await base.Init();

            await DataDefinitionFacade.FirmwareVersionPrm.ReadValueAsync();
            await DataDefinitionFacade.DeviceIdentTypePrm.ReadValueAsync();
            await DataDefinitionFacade.ControlSerialNumber.ReadValueAsync();
            await DataDefinitionFacade.ControlOrderNumber.ReadValueAsync();

            // These three parameters may be absent from the facade, and a null one is skipped
            // instead of being read.
            if (DataDefinitionFacade.ProductVariantAC2Prm != null)
            {
                await DataDefinitionFacade.ProductVariantAC2Prm.ReadValueAsync();
            }

            if (DataDefinitionFacade.IsExVersionPrm != null)
            {
                await DataDefinitionFacade.IsExVersionPrm.ReadValueAsync();
            }

            if (DataDefinitionFacade.IsSILVersionPrm != null)
            {
                await DataDefinitionFacade.IsSILVersionPrm.ReadValueAsync();
            }

            // Monitoring the device name keeps ActuatorMetadata current, since its CombineLatest
            // uses the name subject as a trigger.
            await DataDefinitionFacade.DeviceNamePrm.StartMonitoringAsync(this);
            // DiagnosisStatusStream dereferences DiagnosticClassificationPrm, so the subscription
            // is only made when that parameter exists. Subscribing without a handler just keeps
            // the combined pipeline active.
            if (DataDefinitionFacade.DiagnosticClassificationPrm != null)
            {
                _diagnosisStatusSub = DiagnosisStatusStream.Subscribe();

                if (Features.IsParameterSubscriptionSupported)
                {
                    // >= 4.1.0 For version 4.1.0, the parameter subscription has been introduced.
                    await DataDefinitionFacade.DiagnosticClassificationPrm.StartMonitoringAsync(this);
                }
                else
                {
                    // Without parameter subscription the classification is read only once, so
                    // later changes on the device are not seen until it is read again.
                    await DataDefinitionFacade.DiagnosticClassificationPrm.ReadValueAsync();
                }
            }

            // Read switch mode as diagnosis depends on switch mode
            await DataDefinitionFacade.OperationModeSwitchPzd.StartMonitoringAsync(this);
            // Alrinia flags start before the Namur flags; in each group only the PZDs that the
            // facade provides are monitored.
            await StartAlriniaDiagnosisMonitoring();
            await StartNamurDiagnosisMonitoring();
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Set to null by Dispose; DisconnectAsync disposes the manager but keeps the reference.
        /// </summary>
        public RenlanixCommunicationManager CommunicationManager { get; private set; }

        /// <summary>
        /// Holds diagnostics related parameters of the actuator.
        /// </summary>
        public RenlanixDiagnostics Diagnostics { get; private set; }

        /// <summary>
        /// Holds the feature set for this actuator, depending on the protocol version and type.
        /// </summary>
        public ActuatorFeaturesRenlanix Features { get; }

        /// <summary>
        /// Replayed, so a subscriber arriving after all three parameters have values gets the last
        /// metadata at once.
        /// </summary>
        public override IObservable<IActuatorMetadata> ActuatorMetadata { get; }


        public override MenuItemFolder SpecialFunctions => DataDefinitionFacade.SpecialFunctionsFolder;


        /// <summary>
        /// Reference to the data definition facade that provides the data objects for access to the device.
        /// </summary>
        public RenlanixDataDefinitionFacade DataDefinitionFacade { get; }


        /// <summary>
        /// Holds the simulation state of the actuator.
        /// </summary>
        public RenlanixSimulationStateObserver SimulationState { get; }

     
        /// <summary>
        /// Reference for data definition. This will be remove in future step, because the 
        /// <see cref="AlriniaActuatorBase.DataDefinitionServiceRenlanix"/> is just a container for repository and factory.
        /// Currently, people miss understand, what to use. <see cref="AlriniaActuatorBase.DataDefinitionServiceRenlanix"/>
        /// or <see cref="AlriniaActuatorBase.DataDefinitionFacade"/>.
        /// The suffix "Renlanix" will also be removed in future step.
        /// </summary>
        public DataDefinitionServiceRenlanix DataDefinitionServiceRenlanix { get; }

        public IDateTimeService DateTimeService { get; }

        public ITrippingTorqueService TrippingTorqueService { get; }

        public override MenuItemFolder DeviceIdFolder => DataDefinitionFacade.DeviceIdFolder;

        public override IStatusInterfaceService StatusInterface { get; }

        /// <summary>
        /// Each null-conditional step yields null when the facade, the parameter or its value is
        /// missing, so callers must accept a null serial number.
        /// </summary>
        public override string SerialNumber => DataDefinitionFacade?.ControlSerialNumber?.ValueAbstract
            ?.DisplayValue;

        public FirmwareVersion FirmwareVersion { get; }

        /// <summary>
        /// Hides the base property with a typed view; the getter casts and throws
        /// InvalidCastException if the base holds another faceplate type.
        /// </summary>
        public new RenlanixFaceplate Faceplate
        {
            get => (RenlanixFaceplate)base.Faceplate;
            protected set => base.Faceplate = value;
        }

        #region Aktive Diagnosis messages

        /// <summary>
        /// StartWith(null) lets CombineLatest emit before the first device value arrives. The
        /// result is null while no value exists, and otherwise true only when the value is true and
        /// the status is good; for example value true with bad status gives false. Each access of
        /// the property builds a new pipeline.
        /// </summary>
        public IObservable<bool?> AlriniaErrorStream => DataDefinitionFacade.AlriniaErrorPzd
            .Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.AlriniaErrorPzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        /// <summary>
        /// Same null, value and status rule as AlriniaErrorStream, applied to the warning PZD.
        /// </summary>
        public IObservable<bool?> AlriniaWarningStream => DataDefinitionFacade.AlriniaWarningPzd
            .Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.AlriniaWarningPzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        /// <summary>
        /// Same rule, applied to the not-ready-remote PZD.
        /// </summary>
        public IObservable<bool?> AlriniaNotReadyRemoteStream => DataDefinitionFacade.NotReadyRemotePzd.Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.NotReadyRemotePzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        #endregion //Aktive Diagnosis messages

        #region Namur diagnostics

        /// <summary>
        /// Same rule as the Alrinia streams; a true flag counts only while the status is good.
        /// </summary>
        public IObservable<bool?> NamurFailureStream => DataDefinitionFacade.NamurFailurePzd
            .Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.NamurFailurePzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        /// <summary>
        /// Same rule, applied to the function control PZD.
        /// </summary>
        public IObservable<bool?> NamurFunctionControlStream => DataDefinitionFacade.NamurFunctionControlPzd
            .Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.NamurFunctionControlPzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        /// <summary>
        /// Same rule, applied to the maintenance requirement PZD.
        /// </summary>
        public IObservable<bool?> NamurMaintenanceRequirementStream => DataDefinitionFacade.NamurMaintenanceRequirementPzd
            .Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.NamurMaintenanceRequirementPzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        /// <summary>
        /// Same rule, applied to the out-of-spec PZD.
        /// </summary>
        public IObservable<bool?> NamurOutOfSpecStream => DataDefinitionFacade.NamurOutOfSpecPzd
            .Value
            .ValueBaseObs.GetSubject()
            .StartWith((bool?)null)
            .CombineLatest(DataDefinitionFacade.NamurOutOfSpecPzd.IsStatusGoodObs, (value, statusGood) => value != null ? value.Value && statusGood : (bool?)null);

        #endregion //Nmaur diagnostics

        #region Diagnosis status
        /// <summary>
        /// CombineLatest needs one value from each of its eight inputs. The flag streams start with
        /// null, so the first status appears once the classification and every IsStatusGoodObs have
        /// emitted. A null flag counts as not set. Example: with classification ALRINIA, error
        /// false, not-ready-remote true and warning true, the result is AlriniaNotReadyRemote.
        /// </summary>
        public IObservable<DiagnosisStatus> DiagnosisStatusStream =>
           DiagnosticClassificationTypeObs.CombineLatest(
                AlriniaErrorStream,
                AlriniaNotReadyRemoteStream,
                AlriniaWarningStream,
                NamurFailureStream,
                NamurOutOfSpecStream,
                NamurMaintenanceRequirementStream,
                NamurFunctionControlStream,
                (diagnosticClassificationType, alriniaError, alriniaNotReadyRemote, alriniaWarning, namurFailure, namurOutOfSpec, namurMaintenanceRequired, namurFunctionControl) =>
               {
                   // Picks one of three outcomes from the device's classification. Undefined, SIL
                   // and Customer all give the default status. ALRINIA and Namur each check their
                   // own flags in a fixed priority order, and the first flag that is true wins. An
                   // unknown enum value throws, which ends the stream with an error.
                   switch (diagnosticClassificationType)
                   {
                       case DiagnosticClassificationType.Undefined:
                           return default(DiagnosisStatus); //DiagnosisStatus = Missing, No Info, Invalid
                       case DiagnosticClassificationType.SIL:
                       case DiagnosticClassificationType.Customer:
                           return default(DiagnosisStatus);

                       case DiagnosticClassificationType.ALRINIA:
                           if (alriniaError.HasValue && alriniaError.Value)
                               return DiagnosisStatus.AlriniaError;

                           if (alriniaNotReadyRemote.HasValue && alriniaNotReadyRemote.Value)
                               return DiagnosisStatus.AlriniaNotReadyRemote;

                           if (alriniaWarning.HasValue && alriniaWarning.Value)
                               return DiagnosisStatus.AlriniaWarning;

                           return DiagnosisStatus.Ok;
                       case DiagnosticClassificationType.Namur:
                           if (namurFailure.HasValue && namurFailure.Value)
                               return DiagnosisStatus.NamurFailure;

                           if (namurOutOfSpec.HasValue && namurOutOfSpec.Value)
                               return DiagnosisStatus.NamurOutOfSpec;

                           if (namurMaintenanceRequired.HasValue && namurMaintenanceRequired.Value)
                               return DiagnosisStatus.NamurMaintenanceRequired;

                           if (namurFunctionControl.HasValue && namurFunctionControl.Value)
                               return DiagnosisStatus.NamurFunctionControl;

                           return DiagnosisStatus.Ok;
                       default:
                           throw new ArgumentOutOfRangeException(nameof(diagnosticClassificationType), diagnosticClassificationType, null);
                   }
               }
               );

        #endregion // Diagnosis status

 

        #region Features
        /// <summary>
        /// Both features need protocol version id 201 or higher; for example 200 gives false and
        /// 201 gives true.
        /// </summary>
        public bool IsLocalSimulationOffSupported => ActuatorInfo.ProtocolVersionId >= 201;
        public bool IsOptimzedReadDataObjectsSupported => ActuatorInfo.ProtocolVersionId >= 201;

        /// <summary>
        /// File access is open below 200 and from 202 on, so ids 200 and 201 report false.
        /// </summary>
        public bool IsFileAccessSupported => ActuatorInfo.ProtocolVersionId < 200 || ActuatorInfo.ProtocolVersionId >= 202;


        #endregion

        /// <summary>
        /// Awaited by WriteChangedAsync; each await subscribes and so starts a write run.
        /// </summary>
        public IObservable<ServiceContextOld> WriteChangedDataObjects { get; }


        /// <summary>
        /// After the connection has been set to null this returns a stream that emits false once
        /// and completes.
        /// </summary>
        public override IObservable<bool> IsConnected => _deviceConnection?.IsConnectedStream ?? Observable.Return(false);

        public bool Connected => _deviceConnection?.IsConnected ?? false;

        

        internal CharacteristicsService CharacteristicsService { get; }

        public EventLogService EventLogService { get; }

        public SnapshotService SnapshotService { get; }

        /// <summary>
        /// A missing value maps to Undefined, and any other value is cast directly. An integer
        /// outside the named cases makes the switch in DiagnosisStatusStream throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IObservable<DiagnosticClassificationType> DiagnosticClassificationTypeObs =>
            DataDefinitionFacade!.DiagnosticClassificationPrm.Value.ValueBaseObs!.GetSubject().Select(x => x.HasValue ? (DiagnosticClassificationType) x.Value : DiagnosticClassificationType.Undefined);

        /// <summary>
        /// Will be used for getting simulation configuration data from the actuator (via Pzd's).
        /// </summary>
        public DataObjectSimulationServiceRenlanix SimulationService { get;  set; }

        #endregion // Properties

        #region public methods
        // Wird nicht für 4.1.0 angepasst, da beim 4.1.0 eh alles gelesen wird auch wenn es ein PZD ist.
        public async Task WriteChangedAsync(CancellationToken ct = default)
        {
           
            // Awaiting an IObservable waits for the last element; if the sequence completes empty,
            // Rx throws InvalidOperationException.
            await WriteChangedDataObjects;
           
        }
        // Token wird im IActuator verwendet, damit bei Fehler kann das ganze Lesen beendet werden
        public IObservable<ReadDataObjectServiceContext> ReadDataObjects(List<DataObject> dataObjects, CancellationToken token)
        {
            // Only V1 gets the V1 service, and every other protocol version uses V2.
            // DataObjectType.Unknown is passed with the explicit list.
            if (ActuatorInfo.ProtocolVersion == ProtocolVersion.V1)
                return new Service.Base.ReadDataObjectsServiceV1(this, dataObjects, DataObjectType.Unknown, token).Execute;

            return new Service.Base.ReadDataObjectsServiceV2(this, dataObjects, DataObjectType.Unknown, token).Execute;
        }

         public IObservable<ReadDataObjectServiceContext> ReadDataObjects(DataObjectType dataObjectType, CancellationToken token)
        {
            // The list is passed as null here, so the selection comes from dataObjectType alone.
            if (ActuatorInfo.ProtocolVersion == ProtocolVersion.V1)
                return new Service.Base.ReadDataObjectsServiceV1(this, null, dataObjectType, token).Execute;
            return new Service.Base.ReadDataObjectsServiceV2(this, null, dataObjectType, token).Execute;
        }

        public IObservable<ReadDataObjectServiceContext> ReadDataObjects(bool allPrms, bool allPzds, bool allChns, CancellationToken token)
        {

            // The three flags pick parameters, PZDs and channels.
            if (ActuatorInfo.ProtocolVersion == ProtocolVersion.V1)
                return new Service.Base.ReadDataObjectsServiceV1(this, allPrms, allPzds, allChns, token).Execute;
            return new Service.Base.ReadDataObjectsServiceV2(this, allPrms, allPzds, allChns, token).Execute;
        }

        public override IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct)
        {
            // Reads all parameters and PZDs but no channels.
            return ReadDataObjects(true, true, false, ct);
        }

        public override Task DisconnectAsync()
        {
            // The flag is set before anything is disposed, so code reacting to the disposals can
            // already see that the disconnect was requested.
            IsDisconnectingRequested = true;
            CommunicationManager?.Dispose();
            _deviceConnection?.Dispose();
            // Only the connection reference is cleared; CommunicationManager stays non-null until
            // Dispose.
            _deviceConnection = null;

            return Task.CompletedTask;
        }

        public override void Dispose()
        {
            // Base cleanup runs first. Each member below is disposed and then set to null, and the
            // null-conditional calls cover members already released by DisconnectAsync or by an
            // earlier Dispose.
            base.Dispose();

            _sub?.Dispose();
            _sub = null;

            _readSub?.Dispose();
            _readSub = null;

            _diagnosisStatusSub?.Dispose();
            _diagnosisStatusSub = null;

            CommunicationManager?.Dispose();
            CommunicationManager = null;

            _deviceConnection?.Dispose();
            _deviceConnection = null;

            _errorSub?.Dispose();
            _errorSub = null;

            _globalSimulationSubscription?.Dispose();
            _globalSimulationSubscription = null;

            Diagnostics?.Dispose();
            Diagnostics = null;

        }

        #endregion

        #region private methods

        /// <summary>
        /// Each Namur flag PZD is monitored only when the facade defines it, and a missing one
        /// leaves its stream out of this step.
        /// </summary>
        private async Task StartNamurDiagnosisMonitoring()
        {
            if (DataDefinitionFacade.NamurFailurePzd != null)
                await DataDefinitionFacade.NamurFailurePzd.StartMonitoringAsync(this);

            if (DataDefinitionFacade.NamurOutOfSpecPzd != null)
                await DataDefinitionFacade.NamurOutOfSpecPzd.StartMonitoringAsync(this);

            if (DataDefinitionFacade.NamurMaintenanceRequirementPzd != null)
                await DataDefinitionFacade.NamurMaintenanceRequirementPzd.StartMonitoringAsync(this);

            if (DataDefinitionFacade.NamurFunctionControlPzd != null)
                await DataDefinitionFacade.NamurFunctionControlPzd.StartMonitoringAsync(this);
        }
        /// <summary>
        /// Starts error, not-ready-remote and warning monitoring, skipping any PZD the facade does
        /// not define.
        /// </summary>
        private async Task StartAlriniaDiagnosisMonitoring()
        {
            if (DataDefinitionFacade.AlriniaErrorPzd != null)
                await DataDefinitionFacade.AlriniaErrorPzd.StartMonitoringAsync(this);

            if (DataDefinitionFacade.NotReadyRemotePzd != null)
                await DataDefinitionFacade.NotReadyRemotePzd.StartMonitoringAsync(this);

            if (DataDefinitionFacade.AlriniaWarningPzd != null)
                await DataDefinitionFacade.AlriniaWarningPzd.StartMonitoringAsync(this);
        }


        /// <summary>
        /// Stops the same Namur PZDs, in the same order, as StartNamurDiagnosisMonitoring.
        /// </summary>
        private async Task StopNamurDiagnosisMonitoring()
        {
            if (DataDefinitionFacade.NamurFailurePzd != null)
                await DataDefinitionFacade.NamurFailurePzd.StopMonitoringAsync(this);

            if (DataDefinitionFacade.NamurOutOfSpecPzd != null)
                await DataDefinitionFacade.NamurOutOfSpecPzd.StopMonitoringAsync(this);

            if (DataDefinitionFacade.NamurMaintenanceRequirementPzd != null)
                await DataDefinitionFacade.NamurMaintenanceRequirementPzd.StopMonitoringAsync(this);

            if (DataDefinitionFacade.NamurFunctionControlPzd != null)
                await DataDefinitionFacade.NamurFunctionControlPzd.StopMonitoringAsync(this);
        }

        /// <summary>
        /// Stops the same Alrinia PZDs, in the same order, as StartAlriniaDiagnosisMonitoring.
        /// </summary>
        private async Task StopAlriniaDiagnosisMonitoring()
        {
            if (DataDefinitionFacade.AlriniaErrorPzd != null)
                await DataDefinitionFacade.AlriniaErrorPzd.StopMonitoringAsync(this);

            if (DataDefinitionFacade.NotReadyRemotePzd != null)
                await DataDefinitionFacade.NotReadyRemotePzd.StopMonitoringAsync(this);

            if (DataDefinitionFacade.AlriniaWarningPzd != null)
                await DataDefinitionFacade.AlriniaWarningPzd.StopMonitoringAsync(this);
        }
        #endregion // Methods
    }
}
