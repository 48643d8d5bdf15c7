/*
 * Flashes a bootloader onto the display plate of the listed legacy device types through a shared
 * communication manager. Update reports progress as an observable: it switches the device into
 * bootloader mode and streams the hex file. It then issues a burn command and always switches the
 * device back to its application before the sequence ends with an error or with completion.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy
{
    public class DisplayPlateBootloaderUpdater : TargetUpdaterBase
    {
        public override List<ImaticDeviceType> DeviceTypes { get; } = new List<ImaticDeviceType>
        {
            ImaticDeviceType.DIM02, ImaticDeviceType.IMC02,
            ImaticDeviceType.IMatic2FieldBusAndArduinoExtension,
            ImaticDeviceType.IMatic2WifiAndArduinoExtension
        };

        public override List<FirmwareType> FirmwareTypes { get; } = new List<FirmwareType>
        {
            FirmwareType.Bootloader,
            FirmwareType.BootloaderDisplayPlate
        };

        private readonly ImaticLegacyCommunicationManager _communicationManager;

        public DisplayPlateBootloaderUpdater(ImaticLegacyCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
            // The property is getter-only, so it can be set only here; this updater always reports
            // that it needs the communication manager.
            UsesCommunicationManager = true;
        }

        public override bool UsesCommunicationManager { get; }

        public override IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default, bool bSimulate = false)
        {
            // Publish().RefCount() makes concurrent subscribers share one update run instead of
            // each one flashing the device again.
            return Observable.Create<UpdateProgress>(async observer =>
            {
                observer.OnNext(new UpdateProgress(0));

                // Binary mode is left before entering the bootloader and entered again afterwards,
                // so the hex transfer runs in binary mode on the bootloader side.
                await _communicationManager.LeaveBinaryModeAsync();
                await _communicationManager.EnterBootloaderModeAsync();
                await _communicationManager.EnterBinaryModeAsync();

                {
                    var updateObservable = _communicationManager.SendHexFile(file, cancellationToken, bSimulate, false);
                    // Progress is forwarded to the caller, but errors are ignored here because the
                    // await below rethrows them, so the caller sees only one OnError, after the
                    // device is restored.
                    var subscription = updateObservable.Subscribe(observer.OnNext, _ => { });

                    Exception exception = null;

                    try
                    {
                        await updateObservable;

                        // Cancellation is checked after the upload so that a cancelled update
                        // never burns flash.
                        cancellationToken.ThrowIfCancellationRequested();

                        LogToUserInterface("Burning target flash...", MessageType.Debug);
                        var burnFlashStatus = await _communicationManager.WriteBurnBootloaderCommandAsync();

                        // Both a valid message and a checksum/protocol error count as a successful
                        // burn; any other code fails the update.
                        if (burnFlashStatus != EraseFlashResponseCode.ReceivedValidMessage && burnFlashStatus != EraseFlashResponseCode.NotOkChecksum_ProtocolError)
                        {
                            throw new InvalidOperationException($"Burn flash returned {burnFlashStatus}");
                        }

                        observer.OnNext(new UpdateProgress(1));
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        subscription.Dispose();
                    }

                    // These steps run on success and on failure, so the device is always returned
                    // to its application before the result is reported.
                    await _communicationManager.LeaveBinaryModeAsync();
                    await _communicationManager.StartApplicationAsync();
                    await _communicationManager.EnterBinaryModeAsync();

                    if (exception != null)
                        observer.OnError(exception);
                    else
                        observer.OnCompleted();
                }
            }).Publish().RefCount();
        }
    }
}
