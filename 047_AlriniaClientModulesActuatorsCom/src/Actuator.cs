using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.DataObjects.Reset;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FileSystem;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    /// <summary>
    /// Base of every connected actuator family. It holds the identity, the authorization and the
    /// data definition service given at construction; the family sets the faceplate, the
    /// initialization service and its connection-specific members.
    /// </summary>
    public abstract class Actuator : IActuator, IMonitorable
    {
        #region Fields

        /// <summary>
        /// Clears values the current user may not read, for the lifetime of the actuator.
        /// </summary>
        private ResetDataObjectValueService _resetDataObjectValueService;

        private bool _disposed;
        #endregion

        #region Constructors

        protected Actuator(ProductType type, ActuatorInfo info, IActuatorAuthorization authorization, IDataDefinitionService dataDefinitionService)
        {
            ProductType = type;
            ActuatorInfo = info ?? throw new ArgumentNullException(nameof(info));
            Authorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
            DataDefinitionService = dataDefinitionService ?? throw new ArgumentNullException(nameof(dataDefinitionService));
            _resetDataObjectValueService = new ResetDataObjectValueService(dataDefinitionService, authorization);
        }
        #endregion

        #region Properties

        public abstract string SerialNumber { get; }

        public IActuatorFaceplate Faceplate { get; protected set; }

        /// <summary>
        /// Families without a fieldbus keep the default, a single null (no fieldbus).
        /// </summary>
        public IObservable<IActuatorFieldbus> Fieldbus { get; protected set; } = Observable.Return<IActuatorFieldbus>(null);

        public ProductType ProductType { get; }

        public ActuatorInfo ActuatorInfo { get; }

        public abstract IObservable<IActuatorMetadata> ActuatorMetadata { get; }

        public IActuatorAuthorization Authorization { get; }

        public abstract IObservable<bool> IsConnected { get; }

        public IDataDefinitionService DataDefinitionService { get; }

        /// <summary>
        /// Null for families that have no status interface.
        /// </summary>
        public virtual IStatusInterfaceService StatusInterface => null;

        /// <summary>
        /// The root folder of the loaded menu.
        /// </summary>
        public MenuItemFolder MainMenu => DataDefinitionService.MenuRepository?.RootFolder;

        public abstract MenuItemFolder SpecialFunctions { get; }

        public abstract MenuItemFolder DeviceIdFolder { get; }

        public MenuItemFolder[] ConfigurationFolders { get; protected set; }

        public bool AllDataObjectsRead { get; set; }

        public IInitializationService InitializationService { get; protected set; }

        /// <summary>
        /// Set by DisconnectAsync before the connection is released.
        /// </summary>
        public bool IsDisconnectingRequested { get; protected set; }

        /// <summary>
        /// Null where the family has no file access.
        /// </summary>
        public IFileManager FileManager { get; protected set; }
        #endregion

        #region Methods

        public abstract Task DisconnectAsync();

        public abstract IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct);

        /// <summary>
        /// Starts the faceplate's monitoring. Families override it and call the base first.
        /// </summary>
        public virtual async Task Init()
        {
            if (Faceplate is IMonitorable monitorable)
            {
                await monitorable.Init();
            }
        }

        public virtual async Task Uninit()
        {
            if (Faceplate is IMonitorable monitorable)
            {
                await monitorable.Uninit();
            }
        }

        /// <summary>
        /// Releases the parts held here once; later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;

            _resetDataObjectValueService?.Dispose();
            _resetDataObjectValueService = null;

            InitializationService?.Dispose();
            Faceplate?.Dispose();
            (Authorization as IDisposable)?.Dispose();
        }
        #endregion
    }
}
