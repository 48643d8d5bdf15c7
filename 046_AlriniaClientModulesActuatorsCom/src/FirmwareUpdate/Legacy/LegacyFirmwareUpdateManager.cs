/*
 * Runs legacy Imatic firmware updates and hardware queries by handing the device link from an
 * injected application communication manager to a second manager built here for update traffic.
 * Each operation pauses the application manager, waits, resumes the update manager when the work
 * needs it, runs the work, then pauses the update manager and resumes the application manager, so
 * the two take turns on the link. Work is dispatched to the first updater matching the device and
 * firmware type. The updaters' user-interface logs are merged into one stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy
{
    public class LegacyFirmwareUpdateManager : ImaticFirmwareUpdateManagerBase
    {
        public override IObservable<LogEventArgs> ToUserInterfaceLoggedObs { get; }
        /// <summary>
        /// Built-in updaters are added before any passed in, and lookup takes the first match, so
        /// built-ins win for any device and firmware pair they cover.
        /// </summary>
        private readonly List<TargetUpdaterBase> _updaters = new List<TargetUpdaterBase>();

        private readonly ImaticLegacyCommunicationManager _applicationCommunicationManager;
        private readonly IDeviceConnection _connection;
        private readonly ImaticLegacyCommunicationManager _communicationManager;

        public LegacyFirmwareUpdateManager(ImaticDataDefinitionFacade facade, ImaticLegacyCommunicationManager communicationManager,
                          IDeviceConnection connection,
                          IReadOnlyCollection<TargetUpdaterBase> targetUpdaters = null) : base(facade)
        {
            _applicationCommunicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
            // Reads and writes the connection's own streams and is owned here, unlike the injected
            // application manager, which is never disposed by this class.
            _communicationManager = ImaticLegacyCommunicationManager.Create(connection.InputStream, connection.OutputStream, true, false, "LFUM");
            _connection = connection;

            _updaters.Add(new DisplayPlateApplicationUpdater(_communicationManager));
            _updaters.Add(new DisplayPlateBootloaderUpdater(_communicationManager));
            _updaters.Add(new BasePlateApplicationUpdater(_communicationManager));
            _updaters.Add(new BasePlateBootloaderUpdater(_communicationManager));
            _updaters.Add(new InterfaceApplicationUpdater(_communicationManager));
            _updaters.Add(new SensorApplicationUpdater(_communicationManager));

            if (targetUpdaters != null)
            {
                _updaters.AddRange(targetUpdaters);
            }

            // Merged once over the updater list as it stands after construction.
            ToUserInterfaceLoggedObs = Observable.Merge(_updaters.Select(x => x.ToUserInterfaceLoggedObs));
            // Exposes only the update-side manager's traffic, not the application manager's.
            ReadObs = _communicationManager.ReadObs;
            WriteObs = _communicationManager.WriteObs;
        }

        public override IObservable<UpdateProgress> Update(string file, ImaticDeviceType deviceType,
                                                           FirmwareType firmwareType,
                                                           CancellationToken cancellationToken = default, bool bSimulate = false)
        {
            // The lookup runs when Update is called, not on subscription, so an unsupported pair
            // throws at the call site.
            ITargetUpdater updater = GetUpdater(deviceType, firmwareType) ?? throw new NotSupportedException();

            // Publish().RefCount() shares one run among concurrent subscribers; the update starts
            // with the first subscriber.
            return Observable.Create<UpdateProgress>(async observer =>
            {
                await _applicationCommunicationManager.PauseAsync();

                // Gives the paused application link time to settle before the update traffic
                // starts. Cancelling here resumes the application manager before the exception
                // propagates.
                try
                {
                    await Task.Delay(500, cancellationToken);
                }
                catch
                {
                    await _applicationCommunicationManager.ResumeAsync();
                    throw;
                }

                // Updaters that don't use the shared manager leave it paused.
                if (updater.UsesCommunicationManager)
                {
                    await _communicationManager.ResumeAsync();
                }

                var obs = updater.Update(file, cancellationToken, bSimulate);
                // Progress is forwarded here; the error handler is empty because failures are
                // caught from the await below and reported once from the finally block.
                var subscription = obs.Subscribe(observer.OnNext, _ => { });
                Exception exception = null;

                try
                {
                    // Awaiting an observable completes with its last value or rethrows its error.
                    await obs;
                }
                catch (Exception e)
                {
                    exception = e;
                }
                finally
                {
                    subscription.Dispose();

                    // The update manager is paused before the application manager resumes, keeping
                    // the handover order.
                    if (updater.UsesCommunicationManager)
                    {
                        await _communicationManager.PauseAsync();
                    }

                    await _applicationCommunicationManager.ResumeAsync();

                    // Completion or error goes to the observer only after the application manager
                    // is running again.
                    if (exception != null)
                    {
                        observer.OnError(exception);
                    }
                    else
                    {
                        observer.OnCompleted();
                    }
                }
            }).Publish().RefCount();
        }

        /// <summary>
        /// Same handover as Update. Both managers are switched back even if the query throws.
        /// </summary>
        public override async Task<List<ConnectedHardware>> GetConnectedHardwareAsync(CancellationToken ct = default)
        {
            await _applicationCommunicationManager.PauseAsync();
            // Unlike Update, this settle delay ignores the token.
            await Task.Delay(500);
            await _communicationManager.ResumeAsync();

            List<ConnectedHardware> result;
            try
            {
                // The query gets both managers.
                result = await GetConnectedHardwareAsyncImpl(_communicationManager, _applicationCommunicationManager, ct);
            }
            finally
            {
                await _communicationManager.PauseAsync();
                await _applicationCommunicationManager.ResumeAsync();
            }

            return result;
        }

        public override IObservable<byte[]> ReadObs { get; }
        public override IObservable<byte[]> WriteObs { get; }

        private ITargetUpdater GetUpdater(ImaticDeviceType type, FirmwareType firmwareType)
        {
            // Returns null when no updater matches; Update turns that into NotSupportedException.
            return _updaters.FirstOrDefault(x => x.DeviceTypes.Contains(type) && x.FirmwareTypes.Contains(firmwareType));
        }

        public override void Dispose()
        {
            // Disposes only the manager created in the constructor.
            _communicationManager?.Dispose();
        }
    }
}
