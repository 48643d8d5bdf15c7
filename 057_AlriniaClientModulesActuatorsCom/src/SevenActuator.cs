/*
 * Wraps a Renlanix-type actuator. The constructor builds a data-definition facade and hands it to
 * the faceplate, initialization, snapshot and metadata parts, so they all read the same data. Init
 * runs the base initialization and then starts status monitoring. DisconnectAsync pauses
 * communication before disposing, and Dispose releases the base, the communication manager and the
 * connection, in that order. ReadAllDataObjects walks the main menu recursively and turns its
 * progress reports into a stream. The polling methods only switch the InterruptPolling flag on
 * DataObjectMonitoringServiceSeven.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Initialization;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Snapshot;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using System.Reactive.Subjects;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven
{
    public class SevenActuator : Actuator
    {
        #region Public Properties
        public override IObservable<IActuatorMetadata> ActuatorMetadata { get; }
        public override MenuItemFolder SpecialFunctions => DataDefinitionService.MenuRepository.RootFolder;
        public override MenuItemFolder DeviceIdFolder => DataDefinitionService.MenuRepository.RootFolder;
        /// <summary>
        /// If the connection exposes no stream, subscribers get a single false and then completion.
        /// </summary>
        public override IObservable<bool> IsConnected => Connection.IsConnectedStream ?? Observable.Return(false);
        /// <summary>
        /// Each link is null-conditional, so a missing facade, parameter or value yields null
        /// instead of throwing.
        /// </summary>
        public override string SerialNumber => SevenDataDefinitionFacade?.ControlSerialNumber?.ValueAbstract?.DisplayValue;
        public SevenProtoCommunicationManager CommunicationManager { get; private set; }
        public IDeviceConnection Connection { get; }
        public SevenDataDefinitionFacade SevenDataDefinitionFacade { get; }
        public SnapshotService SnapshotService { get; }
        /// <summary>
        /// The constructor hands base a DataDefinitionServiceRenlanix, so this cast matches the
        /// service that was passed in.
        /// </summary>
        public DataDefinitionServiceRenlanix DataDefinitionServiceRenlanix => (DataDefinitionServiceRenlanix)DataDefinitionService;

        #endregion

        #region Constructor

        public SevenActuator(ActuatorInfo info, IActuatorAuthorization authorization,
            SevenProtoCommunicationManager communicationManager, DataDefinitionServiceRenlanix dataDefinitionService, IDeviceConnection connection) :
             base(ProductType.Renlanix, info, authorization, dataDefinitionService)
        {
            // The facade is created first because the faceplate and the metadata stream below both
            // read from it.
            SevenDataDefinitionFacade = new SevenDataDefinitionFacade(dataDefinitionService);
            Connection = connection;
            CommunicationManager = communicationManager;
            Faceplate = new SevenFaceplate(SevenDataDefinitionFacade, CommunicationManager);
            // These services receive this actuator, so they are built after Connection and
            // CommunicationManager are assigned.
            InitializationService = new SevenInitializationService(this);
            SnapshotService = new SnapshotService(this);
            // CombineLatest emits nothing until all three sources have emitted once, then emits on
            // every later change. The selector ignores the emitted values and reads DisplayValue
            // from the facade, passing name, serial and order number in that order.
            // Replay(1).RefCount() shares one subscription, replays the latest metadata to late
            // subscribers, and unsubscribes from the sources when the last subscriber leaves.
            ActuatorMetadata = Observable.Create<ActuatorMetadata>((observer) =>
                Observable.CombineLatest(SevenDataDefinitionFacade.AnlagenKennZeichen.Value.ValueObs.GetSubject(".ctor"), SevenDataDefinitionFacade.OrderNumber.Value.ValueObs.GetSubject(".ctor"), SevenDataDefinitionFacade.SerialNumber.Value.ValueObs.GetSubject(".ctor"), (NameValue, OrderNumberValue, SerialNumberValue) =>
                new ActuatorMetadata(SevenDataDefinitionFacade.AnlagenKennZeichen.Value.DisplayValue, SevenDataDefinitionFacade.SerialNumber.Value.DisplayValue, SevenDataDefinitionFacade.OrderNumber.Value.DisplayValue))
                .Subscribe(observer)).Replay(1).RefCount();
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override async Task Init()
        {
            // Base initialization completes before status monitoring starts.
            await base.Init();
            await StartSevenStatusMonitoringAsync();
        }

        /// <inheritdoc/>
        public override async Task DisconnectAsync()
        {
            // The flag is set before pausing, so it is already set while the pause is awaited.
            IsDisconnectingRequested = true;
            if (CommunicationManager != null)
            {
                // The pause is awaited so communication stops before Dispose tears the manager
                // down.
                await CommunicationManager.PauseAsync();
            }
            Dispose();
        }
        /// <inheritdoc/>

        public override IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct)
        {
            // Each progress report emits a context whose progress is ProgressInPercent divided by
            // 100, for example 45 becomes 0.45. The cancellation flag is read at the moment of
            // each report. Publish().RefCount() lets concurrent subscribers share one read run.
            return Observable.Create<ReadDataObjectServiceContext>(async (observer, _) =>
            {
                await MainMenu.ReadRecursiveAsynchronAsync((x) => observer.OnNext(new ReadDataObjectServiceContext(
                false,
                ct.IsCancellationRequested,
                CommunicationError.None,
                0,
                x.ProgressInPercent / 100d,
                null, null, null)), ct, true);
                // Completion is signalled only after the recursive read finishes. An exception
                // from the read reaches subscribers as OnError.
                observer.OnCompleted();
            }).Publish().RefCount();
        }

        public void InterruptPollingAsync()
        {
            DataObjectMonitoringServiceSeven.InterruptPolling = true;
        }

        public void ResumePollingAsync()
        {
            DataObjectMonitoringServiceSeven.InterruptPolling = false;
        }

        /// <summary>
        /// Base resources are released first, then the communication manager, then the connection.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (CommunicationManager != null)
            {
                CommunicationManager.Dispose();
            }

            // Clearing the reference makes the null check in DisconnectAsync skip the pause after
            // disposal.
            CommunicationManager = null;
            Connection.Dispose();
        }

        #endregion

        #region Private Mehtods
        private async Task StartSevenStatusMonitoringAsync()
        {
            // Monitoring is skipped when the facade has no status parameter.
            if (SevenDataDefinitionFacade.SevenActuatorStatus != null)
            {
                await SevenDataDefinitionFacade.SevenActuatorStatus.StartMonitoringAsync(this);
            }
        }

        #endregion
    }
}
