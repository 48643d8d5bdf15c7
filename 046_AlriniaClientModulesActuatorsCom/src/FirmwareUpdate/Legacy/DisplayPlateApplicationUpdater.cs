/*
 * Flashes application firmware onto display-plate devices through the legacy communication manager
 * and reports progress as an observable. Update builds a lazily started sequence that pings the
 * target, makes sure it is a display plate, switches it into bootloader binary mode, optionally
 * erases the application flash, and then streams the hex file while forwarding its progress.
 * Whatever the transfer outcome, the application is restarted and binary mode re-entered before
 * the sequence completes or faults. Simulation skips the erase and is passed on to the transfer.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy
{
    public class DisplayPlateApplicationUpdater : TargetUpdaterBase
    {
        public override bool UsesCommunicationManager { get; }

        public override List<ImaticDeviceType> DeviceTypes { get; } = new List<ImaticDeviceType>
        {
            ImaticDeviceType.DIM02, ImaticDeviceType.IMC02,
            ImaticDeviceType.DisplayPlateSw5,
            ImaticDeviceType.DisplayPlateGw2
        };

        public override List<FirmwareType> FirmwareTypes { get; } = new List<FirmwareType>
        {
            FirmwareType.Application
        };

        private readonly ImaticLegacyCommunicationManager _communicationManager;

        public DisplayPlateApplicationUpdater(ImaticLegacyCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));

            // The property is get-only, so this constructor is the only place it can be set, and
            // every instance reports true.
            UsesCommunicationManager = true;
        }

        public override IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default, bool bSimulate = false)
        {
            // The async body runs when a subscription connects; Publish().RefCount() lets
            // overlapping subscribers share that one run instead of each starting its own update.
            return Observable.Create<UpdateProgress>(async (observer) =>
            {
                observer.OnNext(new UpdateProgress(0));

                await _communicationManager.LeaveDialThroughModeAsync();

                LogToUserInterface("Switching to communication entry point...");

                // Allows up to five pings: a null or non-Ack reply uses up one try, so four
                // failures followed by an Ack still go on, while five failures in a row end the
                // sequence with OnError. There is no pause between tries.
                var communicationEntryPointRetryCount = 5;
                PingResponse pingResponse;
                while (true)
                {
                    pingResponse = await _communicationManager.SendPingAsync(500);
                    if (pingResponse == null || pingResponse.Code != PingResponseCode.Ack)
                    {
                        communicationEntryPointRetryCount--;

                        if (communicationEntryPointRetryCount <= 0)
                        {
                            observer.OnError(new InvalidOperationException("Target does not respond"));
                            return;
                        }

                        continue;
                    }

                    break;
                }

                // When the ping reply is not from a display plate, the manager navigates to the
                // entry point, and the second check reads the manager's own DeviceType rather than
                // the ping reply.
                if (!pingResponse.DeviceType.IsDisplayPlate())
                {
                    await _communicationManager.NavigateToEntryPointAsync();

                    if (!_communicationManager.DeviceType.IsDisplayPlate())
                    {
                        observer.OnError(new InvalidOperationException("Wrong target!"));
                        return;
                    }
                }

                // Binary mode is left before the bootloader is entered and entered again
                // afterwards, so the erase and transfer run in binary mode.
                await _communicationManager.LeaveBinaryModeAsync();

                LogToUserInterface("Starting bootloader...");
                await _communicationManager.EnterBootloaderModeAsync();
                await _communicationManager.EnterBinaryModeAsync();

                if (!bSimulate)
                {
                    LogToUserInterface("Erase Flash…");

                    // If the erase fails, the device is taken out of binary mode and its
                    // application is started before the error is reported.
                    if (!await _communicationManager.EraseApplicationFlashAsync())
                    {
                        await _communicationManager.LeaveBinaryModeAsync();
                        await _communicationManager.StartApplicationAsync();

                        observer.OnError(new InvalidOperationException("Erase application flash failed!"));
                        return;
                    }

                    LogToUserInterface("Flash erased successfully!");
                }

                LogToUserInterface("Starting Firmware file transfer...");
                var communicationTask = _communicationManager.SendHexFile(file, cancellationToken, bSimulate);
                // Progress from the transfer is forwarded here, but errors are ignored in this
                // subscription because they surface through the await below and are reported once
                // in finally.
                var subscription = communicationTask.Subscribe(observer.OnNext, _ => { });

                Exception exception = null;

                try
                {
                    await communicationTask;
                    // Progress is set to 0 at the start and 1 here, around the transfer's own
                    // reports.
                    observer.OnNext(new UpdateProgress(1));
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                finally
                {
                    subscription.Dispose();

                    // The application is restarted even when the transfer failed or was cancelled.
                    // This delay does not use the token, so the restart and the final
                    // OnError/OnCompleted below it also run after cancellation.
                    await Task.Delay(3100);

                    await _communicationManager.LeaveBinaryModeAsync();
                    await _communicationManager.StartApplicationAsync();
                    await _communicationManager.EnterBinaryModeAsync();

                    // A failed or cancelled transfer is only reported after the restart steps
                    // above have run.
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
    }
}
