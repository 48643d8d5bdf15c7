/*
 * Updates the interface-board firmware of the listed legacy device types through the injected
 * communication manager. Update returns a lazy observable: subscribing runs the whole sequence
 * once, emitting UpdateProgress values and then one completion or one error. The sequence first
 * requires a single .air file beside the given file. It then connects to the interface board,
 * dialling through the base plate when a display plate answers the ping. Next it sends the bin
 * file and the .air hex file, asks the device to check the CRC and start the AIR operation, and
 * always returns the link to the entry point before notifying subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using ReactiveUI;
using Serilog;
using Exception = System.Exception;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy
{
    public class InterfaceApplicationUpdater : TargetUpdaterBase
    {
        private readonly ImaticLegacyCommunicationManager _communicationManager;

        /// <summary>
        /// The manager is required; a null argument throws here, so every later call on
        /// _communicationManager can assume it is set.
        /// </summary>
        public InterfaceApplicationUpdater(ImaticLegacyCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
        }

        /// <summary>
        /// Device and firmware types this updater declares as supported, exposed through the base
        /// class members it overrides.
        /// </summary>
        public override List<ImaticDeviceType> DeviceTypes { get; } = new List<ImaticDeviceType>
        {
            ImaticDeviceType.IMC04, ImaticDeviceType.IMC14, ImaticDeviceType.IMC17,
            ImaticDeviceType.BaseboardPlate,
            ImaticDeviceType.BaseboardPlateDisplay6,
            ImaticDeviceType.BaseboardPlateDisplay7,
            ImaticDeviceType.BaseboardPlateDisplay10,
            ImaticDeviceType.Twopac2Plus,
            ImaticDeviceType.Duoplate,
            ImaticDeviceType.Powerlan,
            ImaticDeviceType.PowerlanDisplay,
            ImaticDeviceType.Cdt,
            ImaticDeviceType.CdtDisplay,
            ImaticDeviceType.multi
        };
        public override List<FirmwareType> FirmwareTypes { get; } = new List<FirmwareType>
        {
            FirmwareType.Application,
            FirmwareType.InterfaceApplication
        };
        public override bool UsesCommunicationManager { get; } = true;
        
        public override IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default,
            bool bSimulate = false)
        {
            // The async lambda runs on subscription, and anything it throws before the try block
            // faults the sequence. Publish().RefCount() shares one run among concurrent
            // subscribers instead of repeating the device dialogue per subscriber.
            return Observable.Create<UpdateProgress>(async observer =>
            {
                // A 0.0 progress value is emitted before any file or device check, so a subscriber
                // sees progress even if the next step throws.
                observer.OnNext(new UpdateProgress(0.0));

                string? directoryPath = Path.GetDirectoryName(file);
                // The directory of the given file must hold exactly one .air file; zero or two or
                // more both throw the localized not-found error.
                string[] airFiles = Directory.GetFiles(Path.GetDirectoryName(file)!, "*.air");
                if (airFiles.Length != 1)
                {
                    var str = SoftwareTexts.T_FirmwareUpdate_AirFileNotFound;
                    throw new FileNotFoundException(str, directoryPath);
                }

                LogToUserInterface("Switching to communication entry point...", MessageType.Info);
                // Failures before the transfer end the sequence with an error (a cancellation with
                // OperationCanceledException), so subscribers never see a completion for an
                // update that did not run.
                if (!await _communicationManager.NavigateToEntryPointAsync() || cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    throw new InvalidOperationException("Switching to communication entry point failed!");
                }

                LogToUserInterface("Connecting to interface board...", MessageType.Info);
                // The ping result decides the route: when the answering device is a display plate,
                // binary mode is left and the base plate is dialled through before dialling
                // through to the interface.
                if ((await _communicationManager.SendPingAsync(500)).DeviceType.IsDisplayPlate())
                {
                    if (!await _communicationManager.LeaveBinaryModeAsync() || cancellationToken.IsCancellationRequested)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        throw new InvalidOperationException("Connecting to interface board failed!");
                    }

                    // If the base-plate dial-through fails or is cancelled, binary mode is entered
                    // again before throwing.
                    if (!await _communicationManager.DialThroughBasePlateAsync() || cancellationToken.IsCancellationRequested)
                    {
                        await _communicationManager.EnterBinaryModeAsync();
                        cancellationToken.ThrowIfCancellationRequested();
                        throw new InvalidOperationException("Connecting to interface board failed!");
                    }
                }

                if (!await _communicationManager.DialThroughInterfaceAsync() || cancellationToken.IsCancellationRequested)
                {
                    await _communicationManager.EnterBinaryModeAsync();
                    cancellationToken.ThrowIfCancellationRequested();
                    throw new InvalidOperationException("Connecting to interface board failed!");
                }

                // On failure here the link is unwound by leaving binary mode and returning to the
                // entry point before the exception propagates.
                if (!await _communicationManager.EnterInterfaceBinaryModeAsync() ||
                    cancellationToken.IsCancellationRequested)
                {
                    await _communicationManager.LeaveBinaryModeAsync();
                    await _communicationManager.NavigateToEntryPointAsync();
                    cancellationToken.ThrowIfCancellationRequested();
                    throw new InvalidOperationException("Connecting to interface board failed!");
                }

                IDisposable? disposable = null;

                // Both transfers are only built here; they are driven inside the try so their
                // errors and cancellations reach the catch blocks and the cleanup in finally.
                var binFileTransfer = _communicationManager.SendBinFileToDesignatedAddress(file, 0xA0F00000,
                    cancellationToken, bSimulate);

                var hexFileTransfer = _communicationManager
                    .SendHexFile(airFiles[0], cancellationToken, bSimulate, true);

                Exception? exception = null;

                try
                {
                    LogToUserInterface("Transferring firmware file...", MessageType.Info);

                    // Progress from the bin transfer is forwarded to the subscriber. This
                    // subscription's error handler is empty because the await on the next step is
                    // where a failed transfer throws.
                    disposable = binFileTransfer.Subscribe(observer.OnNext, _ => { });

                    await binFileTransfer;
                    
                    disposable.Dispose();
                    
                    // Progress restarts at 0.0 for the second phase, so a subscriber sees 0 to
                    // transfer end, 0 again, and finally 1.0 after the hex transfer.
                    observer.OnNext(new UpdateProgress(0.0));
                    cancellationToken.ThrowIfCancellationRequested();

                    LogToUserInterface("Prepairing AIR memory...", MessageType.Info);
                    var responsePrepareAirMemory =
                        (ResponsePrepareAirMemory?)await _communicationManager.SendAsync(new RequestPrepareAirMemory());

                    // A missing (null) response is treated like an unsuccessful one.
                    if (responsePrepareAirMemory == null || !responsePrepareAirMemory.Success)
                    {
                        LogToUserInterface($"Negative response received {responsePrepareAirMemory}...", MessageType.Error);
                        throw new InvalidProgramException("Error while preparing AIR memory!");
                    }

                    cancellationToken.ThrowIfCancellationRequested();

                    LogToUserInterface("Transferring RAM application file...", MessageType.Info);

                    // The reassigned subscription is disposed in finally; the first one was
                    // already disposed after the bin transfer.
                    disposable = hexFileTransfer.Subscribe(observer.OnNext, _ => { });

                    // ToTask with the token ends the wait with an OperationCanceledException on
                    // cancellation, which lands in the catch block below.
                    await hexFileTransfer.ToTask(cancellationToken);
                    
                    observer.OnNext(new UpdateProgress(1.0));

                    cancellationToken.ThrowIfCancellationRequested();

                    LogToUserInterface("Checking CRC...", MessageType.Info);
                    var responseCheckAirCrc =
                        (ResponseCheckAirCrc?)await _communicationManager.SendAsync(new RequestCheckAirCrc());

                    if (responseCheckAirCrc == null || !responseCheckAirCrc.Success)
                    {
                        LogToUserInterface($"Negative response received {responseCheckAirCrc}...", MessageType.Error);
                        throw new InvalidProgramException("Error while checking AIR CRC!");
                    }
                    
                    cancellationToken.ThrowIfCancellationRequested();
                    
                    // The final start request uses a 50 ms preferred timeout, and its response is
                    // not checked before completing.
                    var responseStartAirOperation =
                        (ResponseStartAirOperation?) await _communicationManager.SendAsync(new RequestStartAirOperation
                        {
                            PreferredTimeout = TimeSpan.FromMilliseconds(50)
                        });
                }
                catch (OperationCanceledException e)
                {
                    // On cancellation the start-AIR-operation request is still sent with its
                    // default timeout. Its result is logged verbosely, and a 3000 ms pause follows
                    // before the exception is recorded for cleanup.
                    var responseStartAirOperation =
                        (ResponseStartAirOperation?)await _communicationManager.SendAsync(new RequestStartAirOperation());
                    Log.Verbose($"Closing dial through to base plate: {responseStartAirOperation?.Success}");
                    await Task.Delay(3000);
                    exception = e;
                }
                catch (Exception e)
                {
                    // Exceptions are stored rather than rethrown so finally can restore the link
                    // before reporting them through OnError.
                    exception = e;
                }
                finally
                {
                    // Cleanup runs on success, failure and cancellation alike: the current
                    // subscription is disposed, binary mode is left and the entry point is
                    // restored.
                    disposable?.Dispose();
                    await _communicationManager.LeaveBinaryModeAsync();
                    await _communicationManager.NavigateToEntryPointAsync();

                    // The subscriber is notified only after cleanup, so completion or error
                    // arrives once the link is back at the entry point.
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
