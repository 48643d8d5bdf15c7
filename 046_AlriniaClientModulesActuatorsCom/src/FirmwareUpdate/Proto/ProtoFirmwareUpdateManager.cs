/*
 * Runs a firmware update over a second protobuf communication manager, which is built on the
 * device connection's streams, while the caller's application manager is paused. Update returns a
 * shared observable. When subscribed, it converts an Intel HEX file to a temporary binary if
 * needed, transfers the file, and sends a firmware update request. It then polls the device's
 * status, or simulates progress for display plates. In a finally block it swaps the managers back
 * and signals completion or error. GetConnectedHardwareAsync uses the same pause-then-resume
 * handover, and log messages reach subscribers through a subject.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Proto
{
  using System;
  using System.IO;
  using System.Threading;
  using System.Reactive.Linq;
  using System.Reactive.Subjects;
  using System.Threading.Tasks;
  using System.Collections.Generic;

  using Communication.Common.Logic.Imatic;
  using Communication.Common.Logic.Imatic.Legacy.IntelHex;
  using Communication.Common.Logic.Imatic.Legacy.Models;
  using Communication.Common.Logic.Imatic.ProtoServices;

  using DataDefinition.Common.Logic.Imatic.Facade;

  using Utils.Common.Logic.DeviceConnection;
  using Utils.Common.Logic.Handler;

  using StatusResponseCode = Communication.Imatic.Protocol.FirmwareUpdateStatusResponseCode;

  using FirmwareUpdateResponseCode = Communication.Imatic.Protocol.FirmwareUpdateResponseCode;

  /// <summary>
  /// Proto messages based firmware update manager
  /// </summary>
  public class ProtoFirmwareUpdateManager : ImaticFirmwareUpdateManagerBase
  {
    /// <summary>
    /// The application communication manager
    /// </summary>
    private readonly ImaticProtobufCommunicationManager _applicationCommunicationManager;

    /// <summary>
    /// The communication manager
    /// </summary>
    private readonly ImaticProtobufCommunicationManager _communicationManager;

    /// <summary>
    /// The to user interface logged obs
    /// </summary>
    public override IObservable<LogEventArgs> ToUserInterfaceLoggedObs { get; }

    /// <summary>
    /// <see cref="ProtoFirmwareUpdateManager"/>
    /// </summary>
    /// <param name="facade"></param>
    /// <param name="communicationManager"></param>
    /// <param name="connection"></param>
    public ProtoFirmwareUpdateManager(
      ImaticDataDefinitionFacade facade,
      ImaticProtobufCommunicationManager communicationManager,
      IDeviceConnection connection)
      : base(facade)
    {
      // The caller's manager is only paused and resumed here; Dispose never disposes it.
      _applicationCommunicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
      // This private manager is owned by the instance and disposed in Dispose. Every operation
      // resumes it only after pausing the application manager, and pauses it again before resuming
      // that manager.
      _communicationManager = ImaticProtobufCommunicationManager.Create(
        connection.InputStream,
        connection.OutputStream,
        true,
        false,
        "PCM");

      // Created as a Subject and exposed as an IObservable. LogToUserInterface casts it back, so
      // it must stay a Subject. Subscribers only see messages logged after they subscribe.
      this.ToUserInterfaceLoggedObs = new Subject<LogEventArgs>();
    }

    /// <summary>
    /// Updates the specified file.
    /// </summary>
    /// <param name="file">The file.</param>
    /// <param name="deviceType">Type of the device.</param>
    /// <param name="firmwareType">Type of the firmware.</param>
    /// <param name="ct"></param>
    /// <param name="bSimulate"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public override IObservable<UpdateProgress> Update(
      string file,
      ImaticDeviceType deviceType,
      FirmwareType firmwareType,
      CancellationToken ct = default,
      bool bSimulate = false)
    {
      // Checked eagerly when Update is called, before anything subscribes, so a missing file
      // throws instead of producing an error notification.
      if (!File.Exists(file))
      {
        throw new ArgumentException(nameof(file));
      }

      // Publish().RefCount() shares one run of this body among concurrent subscribers, so a second
      // subscriber does not start a second update. ctInner is cancelled when the shared
      // subscription is disposed, while the polling below observes the caller's ct.
      return Observable.Create<UpdateProgress>(
          async (observer, ctInner) =>
          {
            await _applicationCommunicationManager.PauseAsync();

            // Set only after a conversion has written a temporary file, so the finally block can
            // never delete the caller's own file.
            var deleteTempFile = false;

            var tempFile = file;

            IDisposable fileTransferSubscription = null;

            // Failures are collected here instead of thrown, so the finally block can restore the
            // managers and remove the temporary file before sending exactly one terminal
            // notification.
            Exception capturedError = null;

            try
            {
              // Leaves a 500 ms gap between pausing the application manager and resuming the
              // private one. Cancelling ctInner here throws into the outer catch.
              await Task.Delay(500, ctInner);
              await _communicationManager.ResumeAsync();

              var fileWriter = new FileWriter(_communicationManager);

              // The extension includes its dot, so "fw.HEX" gives ".HEX" and is converted, while
              // "fw.bin" is sent unchanged.
              if (Path.GetExtension(file).EndsWith("hex", StringComparison.InvariantCultureIgnoreCase))
              {
                // GetTempFileName creates an empty file, which OpenWrite then fills with the
                // converted binary.
                tempFile = Path.GetTempFileName();

                using (var outputStream = File.OpenWrite(tempFile))
                using (var hexFile = File.OpenRead(file))
                {
                  IntelHexFileConverter.Convert(hexFile, outputStream);
                }

                deleteTempFile = true;
              }

              LogToUserInterface("Transferring firmware binary...", MessageType.Info);
              // The device receives the original file name, for example "fw.hex", even when the
              // content comes from the converted temporary file.
              var fileTransfer = fileWriter.WriteFile(tempFile,
                  Path.GetFileName(file),
                  _communicationManager.MaxBatchSize);
              // Halving keeps the transfer in the lower half of overall progress when its own
              // progress runs from 0 to 1; for example, 0.6 becomes 0.3. Transfer errors go
              // straight to observer.OnError, not through capturedError.
              fileTransferSubscription = fileTransfer
                .Subscribe(x =>
                  {
                    observer.OnNext(new UpdateProgress(x.Progress / 2.0));
                  },
                  observer.OnError);

              // Awaiting an observable yields its last value and throws if it errors or ends
              // empty, and that exception lands in the outer catch.
              await fileTransfer;

              LogToUserInterface("Requesting firmware update. Do not power off!", MessageType.Info);
              // The two conversions throw ArgumentOutOfRangeException for unmapped values, which
              // the outer catch reports as a failure.
              var response = await _communicationManager.SendAsync(
                new Communication.Imatic.Protocol.Request
                {
                  FirmwareUpdate = new Communication.Imatic.Protocol.FirmwareUpdateRequest
                  {
                    Target = ConvertToFwTarget(deviceType),
                    FirmwareType = ConvertToFwType(firmwareType)
                  }
                });

              // Returning from inside the try still runs the finally block, which reports
              // capturedError through OnError.
              if (response.FirmwareUpdate.Code != FirmwareUpdateResponseCode.Accepted)
              {
                LogToUserInterface(
                  $"Received negative response {response.FirmwareUpdate.Code}",
                  MessageType.Error);

                capturedError = new InvalidOperationException(response.FirmwareUpdate.Code.ToString());

                return;
              }

              if (!deviceType.IsDisplayPlate())
              {
                var isUpdating = true;
                // The retry budget is shared by the whole polling phase, and Pending replies
                // neither use it nor refill it. After five failed or empty polls the loop stops
                // with a warning, and since capturedError stays null the observable completes
                // normally.
                var retries = 5;

                do
                {
                  if (retries <= 0)
                  {
                    LogToUserInterface(
                      "Polling for update progress - Retry limit exceeded!",
                      MessageType.Warning);

                    break;
                  }

                  // Throws OperationCanceledException into the outer catch, so cancellation ends
                  // the update as an error.
                  if (ct.IsCancellationRequested)
                  {
                    ct.ThrowIfCancellationRequested();
                  }

                  try
                  {
                    await Task.Delay(500, ct);

                    response = await _communicationManager.SendAsync(new Communication.Imatic.Protocol.Request
                    {
                      FirmwareUpdateStatus = new Communication.Imatic.Protocol.FirmwareUpdateStatusRequest()
                    });
                  }
                  catch (Exception)
                  {
                    // Also swallows cancellation of the delay. In a do-while, continue jumps to
                    // the while test, where isUpdating is still true. The next pass then hits the
                    // retry check first, and the ct check after it.
                    retries--;

                    continue;
                  }

                  // A reply that lacks a status part counts as a failed poll, just like a send
                  // that throws.
                  var code = response?.FirmwareUpdateStatus?.Code;

                  if (code == null)
                  {
                    retries--;
                    continue;
                  }

                  // Any code other than Pending ends polling. Only Failed sets an error; every
                  // other code completes normally.
                  isUpdating = code == StatusResponseCode.Pending;

                  if (isUpdating)
                  {
                    // The device's progress is divided by 2000 into the upper half. For example,
                    // 400 gives 0.5 + 0.2 = 0.7, and 1000 gives 1.0.
                    observer.OnNext(
                      new UpdateProgress(0.5 + (response.FirmwareUpdateStatus.Progress/2000.0)));
                  }
                  else if (code == StatusResponseCode.Failed)
                  {
                    LogToUserInterface("Actuator firmware update failed!", MessageType.Error);

                    capturedError = new InvalidOperationException("Actuator firmware update failed!");
                  }
                } while (isUpdating);
              }
              else
              {
                // The simulation starts at 0.53 and adds 0.03 every 500 ms. After about 17 steps
                // the sum passes 1.0, so the last value reported is capped at 1.0.
                var progress = 0.50;

                do
                {
                  double x = Math.Min((progress += 0.03), 1.0);

                  observer.OnNext(new UpdateProgress(x));

                  await Task.Delay(500, ct);
                } while (progress < 1.0);
              }
            }
            catch (Exception ex)
            {
              // Captured rather than rethrown, including cancellation, so the cleanup in the
              // finally block still runs first.
              capturedError = ex;

              LogToUserInterface($"Firmware update failed! {ex}", MessageType.Error);
            }
            finally
            {
              LogToUserInterface("Leaving update method.", MessageType.Info);

              // Stops forwarding transfer progress before the managers are swapped back.
              fileTransferSubscription?.Dispose();

              // Reverses the start-up order: the private manager is paused before the application
              // manager is resumed.
              await _communicationManager.PauseAsync();
              await _applicationCommunicationManager.ResumeAsync();

              if (deleteTempFile && File.Exists(tempFile))
              {
                File.Delete(tempFile);
              }

              // Exactly one terminal notification is sent, after all cleanup is done.
              if (capturedError != null)
              {
                observer.OnError(capturedError);
              }
              else
              {
                observer.OnCompleted();
              }
            }
          })
        .Publish().RefCount();
    }

    /// <summary>
    /// Converts to fw type.
    /// </summary>
    /// <param name="firmwareType">Type of the firmware.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException">firmwareType - {firmwareType}</exception>
    private static Communication.Imatic.Protocol.FirmwareType ConvertToFwType(FirmwareType firmwareType)
    {
      // Only Application and Bootloader have protocol equivalents; any other value throws.
      switch (firmwareType)
      {
        case FirmwareType.Application:
          return Communication.Imatic.Protocol.FirmwareType.Application;
        case FirmwareType.Bootloader:
          return Communication.Imatic.Protocol.FirmwareType.Bootloader;
        default:
          throw new ArgumentOutOfRangeException(nameof(firmwareType), firmwareType, null);
      }
    }

    /// <summary>
    /// Converts to fw target.
    /// </summary>
    /// <param name="deviceType">Type of the device.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException">deviceType - {deviceType}</exception>
    private static Communication.Imatic.Protocol.Target ConvertToFwTarget(ImaticDeviceType deviceType)
    {
      switch (deviceType)
      {
        // Unknown is mapped to the Invalid target instead of throwing, so the request is still
        // sent and the device's response decides the outcome.
        case ImaticDeviceType.Unknown:
          return Communication.Imatic.Protocol.Target.Invalid;
        case ImaticDeviceType.Master:
          return Communication.Imatic.Protocol.Target.Bim201Master;
        case ImaticDeviceType.Slave:
          return Communication.Imatic.Protocol.Target.Bim201Slave;
        case ImaticDeviceType.Supervisor:
          return Communication.Imatic.Protocol.Target.Bim200Supervisor;
        case ImaticDeviceType.Compact:
          return Communication.Imatic.Protocol.Target.BimCompact;
        case ImaticDeviceType.Generic:
          return Communication.Imatic.Protocol.Target.BimGeneric;
        case ImaticDeviceType.Intouch:
          return Communication.Imatic.Protocol.Target.BimIntouch;
        case ImaticDeviceType.RemoteI18N:
          return Communication.Imatic.Protocol.Target.BimRemoteI18N;
        case ImaticDeviceType.RemoteModBus:
          return Communication.Imatic.Protocol.Target.BimRemoteMod;
        case ImaticDeviceType.RemotePakS4:
          return Communication.Imatic.Protocol.Target.BimRemotePakS4;
        case ImaticDeviceType.RemoteProfibus:
          return Communication.Imatic.Protocol.Target.BimRemoteProface;
        case ImaticDeviceType.DataloggingPlate:
          return Communication.Imatic.Protocol.Target.BimDataLoggingPlate;
        case ImaticDeviceType.Bim200:
          return Communication.Imatic.Protocol.Target.Bim200;
        case ImaticDeviceType.Bim201:
          return Communication.Imatic.Protocol.Target.Bim201;
        case ImaticDeviceType.Idm200:
          return Communication.Imatic.Protocol.Target.Idm200;
        default:
          throw new ArgumentOutOfRangeException(nameof(deviceType), deviceType, null);
      }
    }

    /// <summary>
    /// Gets the connected hardware asynchronous.
    /// </summary>
    /// <param name="ct">The ct.</param>
    /// <returns></returns>
    public override async Task<List<ConnectedHardware>> GetConnectedHardwareAsync(
      CancellationToken ct = default)
    {
      // The handover happens outside the try block, so the finally block runs only once the
      // private manager has been resumed. The 500 ms delay ignores ct.
      await _applicationCommunicationManager.PauseAsync();
      await Task.Delay(500);
      await _communicationManager.ResumeAsync();

      List<ConnectedHardware> result;

      try
      {
        // Both managers are passed in; the query runs while the application manager is paused.
        result = await GetConnectedHardwareAsyncImpl(
          _communicationManager,
          _applicationCommunicationManager,
          ct);
      }
      finally
      {
        // In a finally block, so the application manager is resumed even if the query throws.
        await _communicationManager.PauseAsync();
        await _applicationCommunicationManager.ResumeAsync();
      }

      return result;
    }

    /// <summary>
    /// Logs to user interface.
    /// </summary>
    /// <param name="log">The log.</param>
    /// <param name="messageType">Type of the message.</param>
    protected virtual void LogToUserInterface(string log, MessageType messageType = MessageType.Info)
    {
      // Virtual so derived classes can change how messages are raised; the base version pushes
      // synchronously to current subscribers.
      var args = new LogEventArgs(log, messageType);

      ((Subject<LogEventArgs>)this.ToUserInterfaceLoggedObs).OnNext(args);
    }

    /// <summary>
    /// Read bytes.
    /// </summary>
    /// <returns></returns>
    public override IObservable<byte[]> ReadObs { get; }

    /// <summary>
    /// Write bytes.
    /// </summary>
    /// <returns></returns>
    public override IObservable<byte[]> WriteObs { get; }

    /// <inheritdoc />
    public override void Dispose()
    {
      // Disposes only the manager this instance created.
      _communicationManager?.Dispose();
    }
  }
}
