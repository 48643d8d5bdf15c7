/*
 * Updates a base plate's bootloader over the legacy communication link and reports progress as an
 * observable. Update builds a deferred sequence that goes to the communication entry point and
 * pings. If a display plate answers, it is put into its bootloader and dialled through to the base
 * plate. The target is then switched into bootloader and binary mode, a hex file is streamed with
 * its progress forwarded, and a burn command is issued. A closing sequence restarts the
 * application and returns to binary mode before completion or the error is signalled.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy {
public class BasePlateBootloaderUpdater : TargetUpdaterBase {
    /// <summary>
    /// Every step of the update runs through this manager; the constructor rejects null, so it is
    /// always set.
    /// </summary>
    private readonly ImaticLegacyCommunicationManager _communicationManager;

    public BasePlateBootloaderUpdater(ImaticLegacyCommunicationManager communicationManager) {
        _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
    }

    public override List<ImaticDeviceType> DeviceTypes { get; } = new List<ImaticDeviceType> { ImaticDeviceType.DraftModule1, ImaticDeviceType.DraftModule2,
                                                                                               ImaticDeviceType.DIM01, ImaticDeviceType.IMC01, ImaticDeviceType.IMC11, ImaticDeviceType.IMC21 };
    public override List<FirmwareType> FirmwareTypes { get; } = new List<FirmwareType> { FirmwareType.InitialImageGroup1, FirmwareType.InitialImageGroup2, FirmwareType.InitialImageGroup3,
                                                                                         FirmwareType.InitialImageGroup4, FirmwareType.UpdateImageGroup1, FirmwareType.UpdateImageGroup2,
                                                                                         FirmwareType.UpdateImageGroup4, FirmwareType.BasePlateImage, FirmwareType.BasePlateBootloader,
                                                                                         FirmwareType.Bootloader };
    public override bool UsesCommunicationManager { get; } = true;

    /// <summary>
    /// Nothing runs until the result is subscribed. The file path, token and simulate flag go
    /// unchanged to SendHexFile. Progress is reported as 0 at the start and 1 after a successful
    /// burn.
    /// </summary>
    public override IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default, bool bSimulate = false) {
        IObservable<UpdateProgress> observable = Observable.Create<UpdateProgress>(
                                            async observer =>
                                            {
                                                // Sent before any device call, so a subscriber sees
                                                // the update begin even if navigation stalls.
                                                observer.OnNext(new UpdateProgress(0));

                                                LogToUserInterface("Switching to communication entry point...");
                                                // This failure, and the failures inside the
                                                // display-plate branch, return before the try block,
                                                // so the closing restart sequence does not run for
                                                // them.
                                                var result = await _communicationManager.NavigateToEntryPointAsync();
                                                if (!result) {
                                                    observer.OnError(new InvalidOperationException("Switching to communication entry point failed"));
                                                    return;
                                                }

                                                PingResponse ping = await _communicationManager.SendPingAsync(500);
                                                // When a display board answers, it is first put into
                                                // its bootloader and then dialled through to the
                                                // base board. Any failed step ends the sequence
                                                // with an error.
                                                if (ping.DeviceType.IsDisplayPlate()) {
                                                    LogToUserInterface("Starting bootloader...");
                                                    result = await _communicationManager.LeaveBinaryModeAsync();
                                                    if (!result) {
                                                        observer.OnError(new InvalidOperationException("Leaving binary mode failed"));
                                                        return;
                                                    }

                                                    result = await _communicationManager.EnterBootloaderModeAsync();
                                                    if (!result) {
                                                        observer.OnError(new InvalidOperationException("Starting bootloader failed"));
                                                        return;
                                                    }

                                                    LogToUserInterface("Switching to target hardware...");
                                                    result = await _communicationManager.DialThroughBasePlateAsync();
                                                    if (!result) {
                                                        // At this point the display plate has left binary
                                                        // mode and is in its bootloader. Its application is
                                                        // restarted and binary mode re-entered before the
                                                        // error is raised, so the link is not left in the
                                                        // bootloader. The two earlier failures in this
                                                        // branch return without this step.
                                                        await _communicationManager.StartApplicationAsync();
                                                        await _communicationManager.EnterBinaryModeAsync();
                                                        observer.OnError(new InvalidOperationException("Switching to target hardware failed"));
                                                        return;
                                                    }
                                                }

                                                // Runs whether or not a dial-through happened, and
                                                // none of these results are checked. The board now
                                                // reached is switched into bootloader and binary
                                                // mode, and that order is what the hex transfer
                                                // needs.
                                                await _communicationManager.LeaveBinaryModeAsync();
                                                LogToUserInterface("Starting bootloader...");
                                                await _communicationManager.EnterBootloaderModeAsync();
                                                await _communicationManager.EnterBinaryModeAsync();

                                                IObservable<UpdateProgress> updateObservable = _communicationManager.SendHexFile(file, cancellationToken, bSimulate, false);
                                                // This subscription only forwards progress to the
                                                // outer observer and ignores errors. Awaiting the
                                                // observable below waits for it to complete and
                                                // rethrows its error, so transfer failures surface
                                                // there.
                                                IDisposable progressSubscription = updateObservable.Subscribe(observer.OnNext, _ => { });
                                                Exception exception = null;
                                                try {
                                                    try {
                                                        await updateObservable;

                                                        // Checked after the transfer so a cancelled update
                                                        // never issues the burn command. The exception is
                                                        // caught below like any other.
                                                        cancellationToken.ThrowIfCancellationRequested();

                                                        LogToUserInterface("Burning target flash...");
                                                        var burnCode = await _communicationManager.WriteBurnBootloaderCommandAsync();
                                                        // An emulated device passes whatever code the burn
                                                        // returns. Any other device needs
                                                        // OperationSuccessful, and otherwise the returned
                                                        // code is placed in the exception message.
                                                        if (burnCode != EraseFlashResponseCode.OperationSuccessful && _communicationManager.DeviceType != ImaticDeviceType.Emulation)
                                                            throw new InvalidOperationException($"Burn flash returned {burnCode}");
                                                        observer.OnNext(new UpdateProgress(1));
                                                    } catch (Exception e) {
                                                        // The exception is stored instead of rethrown so the
                                                        // asynchronous cleanup in finally can finish first.
                                                        // The observer then gets exactly one terminal
                                                        // signal.
                                                        exception = e;
                                                    }
                                                } finally {
                                                    // Disposed first so late transfer progress cannot
                                                    // reach the observer after cleanup starts.
                                                    progressSubscription.Dispose();

                                                    // Runs after both success and failure, and return
                                                    // values are ignored. The leave-binary and
                                                    // start-application pair is sent once before and
                                                    // once after navigating back to the entry point. The
                                                    // sequence then ends in binary mode.
                                                    await _communicationManager.LeaveBinaryModeAsync();
                                                    await _communicationManager.StartApplicationAsync();
                                                    await _communicationManager.NavigateToEntryPointAsync();

                                                    await _communicationManager.LeaveBinaryModeAsync();
                                                    await _communicationManager.StartApplicationAsync();

                                                    await _communicationManager.EnterBinaryModeAsync();

                                                    // Signalled only after all cleanup calls have
                                                    // finished, so a subscriber seeing completion or an
                                                    // error knows the restart sequence has already been
                                                    // sent.
                                                    if (exception != null)
                                                        observer.OnError(exception);
                                                    else
                                                        observer.OnCompleted();
                                                }
                                            });
        // Publish with RefCount makes concurrent subscribers share one run of the update. It
        // starts with the first subscriber and is disconnected when the last one unsubscribes.
        return observable.Publish().RefCount();
    }

}
}
