/*
 * Sends an application firmware image to the sensor plates through routing commands of the legacy
 * communication manager and reports progress from 0 to 1 as an observable. Update converts an
 * Intel hex file to a temporary binary first and navigates to the entry point. It then probes
 * whether the target answers 5-byte or 4-byte routing frames and picks the destination from the
 * logic board article number. Next it starts the download, sends the file in numbered chunks, asks
 * for an integrity check and a commit, and polls the commit state. The transfer fills the first
 * half of the progress and the commit the second half, and any failure or cancellation ends in a
 * logged error passed to OnError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Misc;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy
{
    public class SensorApplicationUpdater : TargetUpdaterBase
    {
        /// <summary>
        /// Each chunk message is 4 index bytes, 1 length byte and up to this many data bytes, so
        /// 240 gives 245 bytes. Both the data length and the message length are cast to byte, so
        /// this value must stay at or below 250.
        /// </summary>
        private const ushort chunkSize = 240;
        private readonly ImaticLegacyCommunicationManager _communicationManager;

        /// <summary>
        /// The device type list, the firmware type list and the communication manager flag are all
        /// set once in the constructor and never change afterwards.
        /// </summary>
        public override List<ImaticDeviceType> DeviceTypes { get; }

        public override List<FirmwareType> FirmwareTypes { get; }

        public override bool UsesCommunicationManager { get; }

        /// <summary>
        /// Serves the application of the sensor (encoder) plates, reached through the serial
        /// routing protocol of the logic board.
        /// </summary>
        public SensorApplicationUpdater(ImaticLegacyCommunicationManager communicationManager)
        {
            // A null manager throws here, so every later routing call can use the field without a
            // null check.
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
            DeviceTypes = new List<ImaticDeviceType>
            {
                ImaticDeviceType.IMC06, ImaticDeviceType.IMC16, ImaticDeviceType.MWG_SD, ImaticDeviceType.MWG_ST
            };
            FirmwareTypes = new List<FirmwareType> { FirmwareType.Application };
            UsesCommunicationManager = true;
        }

        /// <summary>
        /// Nothing is sent until the returned observable is subscribed, and the token is checked
        /// between chunks, while polling and in every delay.
        /// </summary>
        public override IObservable<UpdateProgress> Update(string file, CancellationToken ct = default, bool bSimulate = false)
        {
            // Publish().RefCount() lets concurrent subscribers share one update run. A new
            // subscription after all earlier ones have gone starts the whole update again.
            return Observable.Create<UpdateProgress>(
                async observer =>
                {
                    observer.OnNext(new UpdateProgress(0));

                    // Early returns only set this field, and the finally block turns it into
                    // OnError. A run that reaches the end with it still null completes normally.
                    Exception sendError = null;

                    try
                    {
                        // Convert file if necessary
                        string dataFile = file;
                        // GetExtension includes the dot, so ".hex" and ".HEX" both match. Any
                        // other file is sent byte for byte as it is.
                        if (Path.GetExtension(file).EndsWith("hex", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // From here on the converted temporary file is what gets measured and
                            // transferred, not the original.
                            dataFile = Path.GetTempFileName();
                            var outStream = File.OpenWrite(dataFile);
                            var inStream = File.OpenRead(file);
                            IntelHexFileConverter.Convert(inStream, outStream);
                            outStream.Dispose();
                            inStream.Dispose();
                        }

                        LogToUserInterface("Switching to communication entry point...", MessageType.Info);

                        // If navigation fails, the update stops before any routing command is
                        // sent.
                        if (!await _communicationManager.NavigateToEntryPointAsync())
                        {
                            sendError = new InvalidOperationException("Navigation to entry point failed!");
                            return;
                        }

                        // Prepare target for download
                        LogToUserInterface("Preparing target for download...", MessageType.Info);
                        var info = new FileInfo(dataFile);

                        // The file size comes from the file that will actually be sent, and the
                        // chunk size is the same constant the transfer loop reads with.
                        var payload = new SRPConst.srp_req_fwdl_start_s
                        {
                            hw_tid_dest = 0x78,
                            chunk_size = chunkSize,
                            file_size = (uint)info.Length,
                            fw_dl_type = 3,
                        };

                        var payloadBytes = SRPConst.getBytes(payload);

                        // Detect protocol version
                        ResponseRoutingFrame5Byte resp5 = await _communicationManager.SendRoutingCommand5Byte(0x01, 0x01, 0x00, null);
                        ResponseRoutingFrame4Byte resp4 = await _communicationManager.SendRoutingCommand4Byte(0x01, 0x01, 0x00, null);
                        // The update goes on if the 5-byte reply has PlId 0x7F or 0x01, or if the
                        // 4-byte reply has PlId 0x01. Otherwise it fails.
                        if ((resp5 == null || resp5.PlId != 0x7F) && (resp5 == null || resp5.PlId != 0x01) && (resp4 == null || resp4.PlId != 0x01))
                        {
                            sendError = new InvalidOperationException("Could not determine SRP protocol version!");
                            return;
                        }

                        // Log version information
                        var articleNumber = "";
                        try
                        {
                            // A 5-byte reply with PlId 0x01 is preferred over the 4-byte one. Any
                            // exception here, such as a null resp4 or a payload too short, leaves
                            // the article number empty and leads to the warning below.
                            var buf = resp5 != null && resp5.PlId == 0x01 ? resp5.Payload : resp4.Payload;
                            // Reads the 20 ASCII bytes at offsets 24 to 43 and trims the padding.
                            articleNumber = Encoding.ASCII.GetString(buf, 24, 20).Trim();
                        }
                        catch (Exception)
                        {
                        }

                        // Reroute update to LCS module if detected
                        byte destAdr = 0x01;
                        if (!string.IsNullOrEmpty(articleNumber))
                        {
                            LogToUserInterface("Logic board article number: " + articleNumber, MessageType.Info);

                            // Only this article number moves every later command from address 0x01
                            // to 0x02. An empty or different number keeps 0x01.
                            if (articleNumber.Contains("Z141.765"))
                            {
                                destAdr = 0x02;
                                LogToUserInterface("Rerouting communication to LCS", MessageType.Info);
                            }
                        }
                        else
                        {
                            LogToUserInterface("Could not read logic board article number!", MessageType.Warning);
                        }

                        // Send command via SRP5
                        var use5Byte = resp5 != null;
                        // The 5-byte format is chosen whenever the probe got any 5-byte reply,
                        // even one whose PlId did not pass the check above.
                        if (use5Byte)
                        {
                            resp5 = await _communicationManager.SendRoutingCommand5Byte(destAdr, 0x60, (byte)payloadBytes.Length, payloadBytes);
                            // The start command 0x60 counts as accepted only on PlId 0x7F. On
                            // failure, the first payload byte goes into the error message.
                            if (resp5 == null || resp5.PlId != 0x7F)
                            {
                                sendError = new InvalidOperationException($"Start FW DL returned error {(resp5 == null ? "null" : resp5.Payload[0].ToString())}!");
                                return;
                            }
                        }

                        // Use SRP4
                        else
                        {
                            // Log LCS version
                            resp4 = await _communicationManager.SendRoutingCommand4Byte(0x02, 0x01, 0x00, null);
                            // In the 4-byte path, address 0x02 is always queried for its article
                            // number, whatever destAdr holds.
                            articleNumber = Encoding.ASCII.GetString(resp4.Payload, 24, 20).Trim();
                            LogToUserInterface("LCS board article number: " + articleNumber, MessageType.Info);

                            resp4 = await _communicationManager.SendRoutingCommand4Byte(destAdr, 0x60, (byte)payloadBytes.Length, payloadBytes);
                            if (resp4 == null || resp4.PlId != 0x7F)
                            {
                                sendError = new InvalidOperationException($"Start FW DL returned error {(resp4 == null ? "null" : resp4.Payload[0].ToString())}!");
                                return;
                            }
                        }


                        // Transfer file in dedicated self-describing packages
                        LogToUserInterface("Starting Firmware file transfer...", MessageType.Info);

                        using var stream = info.OpenRead();

                        var retry = 3;
                        var buffer = new byte[chunkSize];
                        var payloadMem = new MemoryStream();
                        uint index = 0;

                        // Cancelling stops sending chunks and ends the update before the check
                        // and commit steps.
                        while (stream.Position < stream.Length && !ct.IsCancellationRequested)
                        {
                            // The last read can be short. For example, a 1000-byte file gives four
                            // 240-byte chunks with indexes 0 to 3 and a final 40-byte chunk with
                            // index 4.
                            var read = stream.Read(buffer, 0, buffer.Length);
                            // Truncating the stream first ensures that a short last chunk carries
                            // no bytes left over from the previous one.
                            payloadMem.SetLength(0);
                            // The post-increment sends 0 with the first chunk. BitConverter writes
                            // the index in the platform's byte order.
                            var bytes = BitConverter.GetBytes(index++);
                            payloadMem.Write(bytes, 0, bytes.Length);
                            payloadMem.WriteByte((byte)read);
                            payloadMem.Write(buffer, 0, read);
                            // The assembled message is copied into an array of exactly its length,
                            // because that length is what gets sent as the size byte.
                            bytes = new byte[payloadMem.Length];
                            payloadMem.Seek(0, SeekOrigin.Begin);
                            payloadMem.Read(bytes, 0, (int)payloadMem.Length);

                            // Each chunk gets 5 fresh tries, no matter how many the previous chunk
                            // used.
                            retry = 5;
                            while (true)
                            {
                                // A busy reply (0x80) resends after a short wait without using up a
                                // retry, so a target that stays busy keeps this loop running until
                                // cancelled.
                                if (use5Byte)
                                {
                                    resp5 = await _communicationManager.SendRoutingCommand5Byte(destAdr, 0x61, (byte)bytes.Length, bytes);
                                    if (resp5 != null && resp5.PlId == 0x7F)
                                    {
                                        break;
                                    }
                                    else if (resp5 != null && resp5.PlId == 0x80)
                                    {
                                        // Target busy, resend
                                        await Task.Delay(500, ct);
                                        continue;
                                    }
                                }
                                else
                                {
                                    resp4 = await _communicationManager.SendRoutingCommand4Byte(destAdr, 0x61, (byte)bytes.Length, bytes);
                                    if (resp4 != null && resp4.PlId == 0x7F)
                                    {
                                        break;
                                    }
                                    else if (resp4 != null && resp4.PlId == 0x80)
                                    {
                                        // Target busy, resend
                                        await Task.Delay(500, ct);
                                        continue;
                                    }
                                }

                                // Only a null reply or a reply other than 0x7F or 0x80 uses up a
                                // try. After the fifth such reply, the update fails with the first
                                // payload byte of both frame types.
                                if (--retry <= 0)
                                {
                                    sendError = new InvalidOperationException($"Writing FW DL chunk returned error {(resp5 == null ? "null" : resp5.Payload[0].ToString())}/{(resp4 == null ? "null" : resp4.Payload[0].ToString())}!");
                                    return;
                                }

                                // Send new line to flush
                                await _communicationManager.ExecuteOperatorCommand("\n", "", 100);
                            }

                            // Transfer progress is half the share of the file already read. For
                            // example, 240 of 1000 bytes gives 0.12, and the whole file gives 0.5.
                            observer.OnNext(new UpdateProgress(stream.Position / (double)stream.Length / 2));
                        }

                        // If the chunk loop stopped because of cancellation, this throws
                        // OperationCanceledException, which the catch block passes on to OnError.
                        ct.ThrowIfCancellationRequested();

                        // Check firmware
                        observer.OnNext(new UpdateProgress(0.5));
                        LogToUserInterface("Checking firmware integrity...", MessageType.Info);

                        // The check command 0x62 is tried at most three times. A success breaks
                        // out while retry is still above 0, so only three failures leave it at 0.
                        // For example, fail, fail, success exits with retry 1 and continues.
                        retry = 3;
                        do
                        {
                            if (use5Byte)
                            {
                                // Only the check command is given a 2000 ms timeout. The other
                                // commands use the manager's default.
                                resp5 = await _communicationManager.SendRoutingCommand5Byte(destAdr, 0x62, 0, null, timeout: 2000);
                                if (resp5 != null && resp5.PlId == 0x7F)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                resp4 = await _communicationManager.SendRoutingCommand4Byte(destAdr, 0x62, 0, null, timeout: 2000);
                                if (resp4 != null && resp4.PlId == 0x7F)
                                {
                                    break;
                                }
                            }
                        }
                        while (--retry > 0);

                        if (retry == 0)
                        {
                            sendError = new InvalidOperationException($"Check FW DL returned error {(resp5 == null ? "null" : resp5.Payload[0].ToString())}/{(resp4 == null ? "null" : resp4.Payload[0].ToString())}!");
                            return;
                        }

                        // Get commit status and current progress
                        LogToUserInterface("Transferring firmware to target. Do not power off the device!", MessageType.Info);

                        // The commit command 0x63 gets up to five tries, and it is counted the
                        // same way as the check step.
                        retry = 5;
                        do
                        {
                            if (use5Byte)
                            {
                                resp5 = await _communicationManager.SendRoutingCommand5Byte(destAdr, 0x63, 0, null);
                                if (resp5 != null && resp5.PlId == 0x7F)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                resp4 = await _communicationManager.SendRoutingCommand4Byte(destAdr, 0x63, 0, null);
                                if (resp4 != null && resp4.PlId == 0x7F)
                                {
                                    break;
                                }
                            }
                        }
                        while (--retry > 0);

                        if (retry == 0)
                        {
                            sendError = new InvalidOperationException($"Start FW DL returned error {(resp5 == null ? "null" : resp5.Payload[0].ToString())}/{(resp4 == null ? "null" : resp4.Payload[0].ToString())}!");
                            return;
                        }

                        // The state poll expects a reply whose PlId equals the command code 0x64,
                        // not 0x7F.
                        retry = 5;
                        while (true)
                        {
                            // Cancellation is checked once per poll. An endless run of in-progress
                            // replies only ends through the token.
                            if (ct.IsCancellationRequested)
                            {
                                ct.ThrowIfCancellationRequested();
                            }

                            // Get commit status and current progress
                            if (use5Byte)
                            {
                                resp5 = await _communicationManager.SendRoutingCommand5Byte(destAdr, 0x64, 0, null);
                                if (resp5 == null || resp5.PlId != 0x64)
                                {
                                    // Up to 5 consecutive bad replies are tolerated, with a 500 ms
                                    // wait after each one.
                                    if (--retry <= 0)
                                    {
                                        sendError = new InvalidOperationException($"Check FW DL state returned error {(resp5 == null ? "null" : resp5.Payload[0].ToString())}!");
                                        return;
                                    }

                                    // Wait 500ms before retrying
                                    await Task.Delay(500, ct);
                                    continue;
                                }

                                // A non-zero byte 4 ends the polling as finished. Otherwise, a
                                // non-zero byte 5 is reported as the error value.
                                if (resp5.Payload[4] != 0)
                                {
                                    // Done
                                    break;
                                }

                                if (resp5.Payload[5] != 0)
                                {
                                    sendError = new InvalidOperationException($"FW DL returned error {resp5.Payload[5]}!");
                                    return;
                                }
                            }

                            // Use SRP4
                            else
                            {
                                resp4 = await _communicationManager.SendRoutingCommand4Byte(destAdr, 0x64, 0, null);
                                if (resp4 == null || resp4.PlId != 0x64)
                                {
                                    if (--retry <= 0)
                                    {
                                        sendError = new InvalidOperationException($"Check FW DL state returned error {(resp4 == null ? "null" : resp4.Payload[0].ToString())}!");
                                        return;
                                    }

                                    // Wait 500ms before retrying
                                    await Task.Delay(500, ct);
                                    continue;
                                }

                                if (resp4.Payload[4] != 0)
                                {
                                    // Done
                                    break;
                                }

                                if (resp4.Payload[5] != 0)
                                {
                                    sendError = new InvalidOperationException($"FW DL returned error {resp4.Payload[5]}!");
                                    return;
                                }
                            }

                            // A good reply resets the counter, so only failures in a row can end
                            // the update.
                            retry = 5;

                            if (use5Byte)
                            {
                                // Bytes 0 to 3 of the payload, read as a UInt32 and divided by
                                // 2000, fill the second half of the progress. For example, 400
                                // gives 0.7 and 1000 gives 1.0.
                                observer.OnNext(new UpdateProgress(0.5 + BitConverter.ToUInt32(resp5.Payload, 0) / 2000.0));
                            }
                            else
                            {
                                observer.OnNext(new UpdateProgress(0.5 + BitConverter.ToUInt32(resp4.Payload, 0) / 2000.0));
                            }

                            // Sets a 500 ms interval between polls. A cancellation during the wait
                            // throws and ends the update.
                            await Task.Delay(500, ct);
                        }

                        // The progress is set to 1 only after the target has reported that it is
                        // finished.
                        observer.OnNext(new UpdateProgress(1));
                    }
                    catch (Exception e)
                    {
                        // Exceptions from hex conversion, navigation, the routing calls and
                        // cancellation all end up here as the error that gets reported.
                        sendError = e;
                    }
                    finally
                    {
                        // This block also runs after every early return in the try block, so
                        // exactly one of OnError and OnCompleted is called.
                        if (sendError != null)
                        {
                            // The full exception text is logged as an error before subscribers
                            // receive it.
                            LogToUserInterface(sendError.ToString(), MessageType.Error);
                            observer.OnError(sendError);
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
