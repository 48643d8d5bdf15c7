/*
 * Contract for a connected actuator as the rest of the client sees it: its identity (serial
 * number, product type, info), the faceplate for operating it, streams for fieldbus, metadata and
 * connection state, and its authorization. It also exposes the data definition service, the status
 * interface and the main menu, together with a cancellable read of all data objects that reports
 * progress as ReadDataObjectServiceContext values.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

using System;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    public interface IActuator : IDisposable
    {
        #region Properties

        string SerialNumber { get; }

        IActuatorFaceplate Faceplate { get; }

        IObservable<IActuatorFieldbus> Fieldbus { get; }

        ProductType ProductType { get; }

        ActuatorInfo ActuatorInfo { get; }

        IObservable<IActuatorMetadata> ActuatorMetadata { get; }

        IActuatorAuthorization Authorization { get; }

        IObservable<bool> IsConnected { get; }
        #endregion

        #region Methods

        Task DisconnectAsync();
        #endregion

        #region Properties

        IDataDefinitionService DataDefinitionService { get; }

        IStatusInterfaceService StatusInterface { get; }

        MenuItemFolder MainMenu { get; }

        /// <summary>
        /// A settable flag; nothing in this contract sets it for the caller.
        /// </summary>
        bool AllDataObjectsRead { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Each emitted context carries progress and, when filled, the lists of all, successful and
        /// failed data objects.
        /// </summary>
        IObservable<ReadDataObjectServiceContext> ReadAllDataObjects(CancellationToken ct);
        #endregion
    }
}
