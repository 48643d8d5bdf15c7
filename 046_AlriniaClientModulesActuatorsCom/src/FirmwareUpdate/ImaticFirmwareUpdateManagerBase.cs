/*
 * An abstract base for firmware update managers. Subclasses supply update execution, hardware
 * discovery and the raw read, write and user-log streams. The base keeps the data definition
 * facade that is needed to query connected hardware.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public abstract class ImaticFirmwareUpdateManagerBase : IImaticFirmwareUpdateManager
    {
        private readonly ImaticDataDefinitionFacade _facade;

        protected ImaticFirmwareUpdateManagerBase(ImaticDataDefinitionFacade facade)
        {
            _facade = facade;
        }

        public abstract void Dispose();

        public abstract IObservable<UpdateProgress> Update(string file, ImaticDeviceType deviceType, FirmwareType firmwareType,
            CancellationToken ct = default, bool bSimulate = false);

        public abstract Task<List<ConnectedHardware>> GetConnectedHardwareAsync(CancellationToken ct = default);

        /// <summary>
        /// This is a helper for subclasses that implement GetConnectedHardwareAsync. Each call
        /// builds a fresh ImaticConnectedHardwareService from the stored facade and the two given
        /// communication managers. It returns that service's task directly, so cancellation and
        /// exceptions reach the caller unchanged.
        /// </summary>
        protected Task<List<ConnectedHardware>> GetConnectedHardwareAsyncImpl(IImaticCommunicationManager communicationManager,
            IImaticCommunicationManager applicationCommunicationManager,
            CancellationToken ct = default)
        {
            var ch = new Services.ImaticConnectedHardwareService(_facade, communicationManager, applicationCommunicationManager);
            return ch.GetConnectedHardwareAsync(ct);
        }

        public abstract IObservable<byte[]> ReadObs { get; }
        public abstract IObservable<byte[]> WriteObs { get; }
        public abstract IObservable<LogEventArgs> ToUserInterfaceLoggedObs { get; }
    }
}
