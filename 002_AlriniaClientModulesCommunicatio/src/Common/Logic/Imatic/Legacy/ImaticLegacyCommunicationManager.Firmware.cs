using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Responses;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy
{
    /// <summary>
    /// Firmware download, bootloader and routing commands of the legacy link. Each step is one
    /// request answered by the rules of LegacyProtocolInterpreter.
    /// </summary>
    public partial class ImaticLegacyCommunicationManager
    {
        /// <summary>
        /// Bytes of file data per Intel-HEX line when a binary image is sent.
        /// </summary>
        private const int BinLineLength = 32;

        private int _routingMessageId;

        /// <summary>
        /// Sends on subscription and emits the response (null when none came).
        /// </summary>
        public IObservable<Response> CreateObservable(Request request)
        {
            return Observable.FromAsync(ct => SendAsync(request, ct));
        }

        /// <summary>
        /// Starts the bootloader of the plate last pinged (the base plate's own command for a base
        /// plate); true when the following ping reports bootloader mode.
        /// </summary>
        public async Task<bool> EnterBootloaderModeAsync()
        {
            Request request = DeviceType.IsBasePlate()
                ? new RequestEnterBasePlateBootloaderMode()
                : new RequestEnterApplicationBootLoaderMode();
            await SendAsync(request);

            var ping = await SendPingAsync(500);
            return ping?.Code == PingResponseCode.Ok && ping.OperatorMode == ImaticOperatorMode.Bootloader;
        }

        /// <summary>
        /// Erases the application flash. When the bootloader asks for confirmation ('Z' and its
        /// magic number), the answer (magic number XOR 0xAA55) is sent; true when the erase is
        /// acknowledged.
        /// </summary>
        public async Task<bool> EraseApplicationFlashAsync()
        {
            var response = await SendAsync(new RequestEraseFlash { PreferredTimeout = TimeSpan.FromSeconds(2) }) as ResponseEraseFlash;
            if (response?.ConfirmRequired == true)
            {
                response = await SendAsync(new RequestConfirmEraseFlash(response.CalculateCrcResponse())) as ResponseEraseFlash;
            }

            return response?.EraseFlashResponseCode == EraseFlashResponseCode.Ack;
        }

        /// <summary>
        /// Tells the bootloader to burn the received image; the code it answers with, Undefined
        /// when it did not answer.
        /// </summary>
        public async Task<EraseFlashResponseCode> WriteBurnBootloaderCommandAsync()
        {
            var response = await SendAsync(new RequestBurnBootloader { PreferredTimeout = TimeSpan.FromSeconds(10) }) as ResponseEraseFlash;
            return response?.EraseFlashResponseCode ?? EraseFlashResponseCode.Undefined;
        }

        /// <summary>
        /// Reads the controller part id of the base plate; a known id gives its plate type, any
        /// other answer (or none) the type of the last ping.
        /// </summary>
        public async Task<ImaticDeviceType> ReadBasePlateTargetId()
        {
            var response = await SendAsync(new RequestReadTargetId { PreferredTimeout = TimeSpan.FromMilliseconds(1000) }) as ResponseReadTargetId;
            switch (response?.Id)
            {
                case ImcTargetIds.Imc01:
                    return ImaticDeviceType.IMC01;
                case ImcTargetIds.Imc11:
                    return ImaticDeviceType.IMC11;
                default:
                    return DeviceType;
            }
        }

        /// <summary>
        /// Leaves a dial-through; true when the device answers a ping afterwards.
        /// </summary>
        public async Task<bool> LeaveDialThroughModeAsync()
        {
            await SendAsync(new RequestLeaveDialThroughMode());
            return (await SendPingAsync(500))?.Code == PingResponseCode.Ok;
        }

        /// <summary>
        /// Dials through to the interface plate; true when an interface plate answers.
        /// </summary>
        public async Task<bool> DialThroughInterfaceAsync()
        {
            await SendAsync(new RequestDialThrough(true));
            var ping = await SendPingAsync(500);
            return ping?.Code == PingResponseCode.Ok && ping.DeviceType.IsInterfacePlate();
        }

        /// <summary>
        /// True when the interface plate answered the binary mode command at all.
        /// </summary>
        public async Task<bool> EnterInterfaceBinaryModeAsync()
        {
            return (await SendAsync(new RequestEnterInterfaceBinaryMode { PreferredTimeout = TimeSpan.FromMilliseconds(500) }) as ResponseEnterInterfaceBinaryMode)?.Success == true;
        }

        /// <summary>
        /// Sends an operator (terminal) command and returns the received text once it contains
        /// expectedResponse; null when that text did not come within timeoutMilliseconds.
        /// </summary>
        public async Task<string> ExecuteOperatorCommand(string command, string expectedResponse, long timeoutMilliseconds)
        {
            var response = await SendAsync(new RequestOperatorCommand(command, expectedResponse)
            {
                PreferredTimeout = TimeSpan.FromMilliseconds(timeoutMilliseconds)
            }) as ResponseOperatorCommand;
            return response?.Response;
        }

        /// <summary>
        /// Serial routing frame with the 5-byte header; each call gets its own message id, which
        /// the answer must repeat. Null when no (matching) answer came within timeout ms.
        /// </summary>
        public async Task<ResponseRoutingFrame5Byte> SendRoutingCommand5Byte(byte destinationAddress, byte payloadId, byte length, byte[] payload, int timeout = 1000)
        {
            var messageId = (byte)Interlocked.Increment(ref _routingMessageId);
            return await SendAsync(new RequestRoutingFrame5Byte(destinationAddress, messageId, payloadId, length, payload)
            {
                PreferredTimeout = TimeSpan.FromMilliseconds(timeout)
            }) as ResponseRoutingFrame5Byte;
        }

        /// <summary>
        /// Serial routing frame with the 4-byte header; null when no answer came within timeout ms.
        /// </summary>
        public async Task<ResponseRoutingFrame4Byte> SendRoutingCommand4Byte(byte destinationAddress, byte payloadId, byte length, byte[] payload, int timeout = 1000)
        {
            return await SendAsync(new RequestRoutingFrame4Byte(destinationAddress, payloadId, length, payload)
            {
                PreferredTimeout = TimeSpan.FromMilliseconds(timeout)
            }) as ResponseRoutingFrame4Byte;
        }

        /// <summary>
        /// Sends an Intel-HEX file line by line to the bootloader: every line must be acknowledged
        /// (WriteFirmwareResponseCode.Ack), the end-of-file line with AckFileCompleted (or, with
        /// lastLineSingleAck, the single acknowledge of the RAM loader). Progress is the share of
        /// lines sent. With bSimulate nothing is sent and only the progress runs. A refused line or
        /// a missing answer ends the sequence with an InvalidOperationException; cancellation with
        /// OperationCanceledException.
        /// </summary>
        public IObservable<UpdateProgress> SendHexFile(string file, CancellationToken cancellationToken, bool bSimulate, bool lastLineSingleAck = false)
        {
            return SendLines(() => ReadHexLines(file), cancellationToken, bSimulate, lastLineSingleAck);
        }

        /// <summary>
        /// Sends a binary image as Intel-HEX lines placed from address on (extended linear
        /// address records at each 64 KiB boundary, 32 data bytes a line, end-of-file record), by
        /// the rules of SendHexFile.
        /// </summary>
        public IObservable<UpdateProgress> SendBinFileToDesignatedAddress(string file, uint address, CancellationToken cancellationToken, bool bSimulate)
        {
            return SendLines(() => BinToHexLines(File.ReadAllBytes(file), address), cancellationToken, bSimulate, false);
        }

        /// <summary>
        /// The transfer runs once, started by the first subscriber; every subscriber (progress
        /// observer and awaiting caller alike) gets all its progress and its end. It is stopped
        /// through cancellationToken only.
        /// </summary>
        private IObservable<UpdateProgress> SendLines(Func<List<IntelHexLine>> getLines, CancellationToken cancellationToken, bool bSimulate, bool lastLineSingleAck)
        {
            var transfer = new System.Reactive.Subjects.ReplaySubject<UpdateProgress>();
            var started = 0;
            var run = Observable.Create<UpdateProgress>(async observer =>
            {
                var ct = cancellationToken;

                var lines = getLines();
                for (var i = 0; i < lines.Count; i++)
                {
                    ct.ThrowIfCancellationRequested();

                    var line = lines[i];
                    if (!bSimulate)
                    {
                        var data = line.ToBinary();
                        if (line.RecordType == IntelHexLine.EofRecord)
                        {
                            if (lastLineSingleAck)
                            {
                                var response = await SendAsync(new RequestWriteFirmwareDownloadLastLine1Ack(data), ct) as ResponseWriteFirmwareDownloadLastLine1Ack;
                                if (response == null)
                                    throw new InvalidOperationException($"Firmware line {i + 1} of {lines.Count} not acknowledged");
                            }
                            else
                            {
                                var response = await SendAsync(new RequestWriteFirmwareDownloadLastLine(data), ct) as ResponseWriteFirmwareDownloadLastLine;
                                if (response?.Code != WriteFirmwareResponseCode.AckFileCompleted)
                                    throw new InvalidOperationException($"Firmware line {i + 1} of {lines.Count} answered {response?.Code.ToString() ?? "nothing"}");
                            }
                        }
                        else
                        {
                            var response = await SendAsync(new RequestWriteFirmwareDownloadLine(data), ct) as ResponseWriteFirmwareDownloadLine;
                            if (response?.Code != WriteFirmwareResponseCode.Ack)
                                throw new InvalidOperationException($"Firmware line {i + 1} of {lines.Count} answered {response?.Code.ToString() ?? "nothing"}");
                        }
                    }

                    observer.OnNext(new UpdateProgress((i + 1) / (double)lines.Count));
                }

                observer.OnCompleted();
            });

            return Observable.Create<UpdateProgress>(observer =>
            {
                var subscription = transfer.Subscribe(observer);
                if (Interlocked.Exchange(ref started, 1) == 0)
                    run.Subscribe(transfer);
                return subscription;
            });
        }

        private static List<IntelHexLine> ReadHexLines(string file)
        {
            var lines = new List<IntelHexLine>();
            foreach (var text in File.ReadLines(file))
            {
                if (!string.IsNullOrWhiteSpace(text))
                    lines.Add(new IntelHexLine(text.Trim()));
            }

            return lines;
        }

        private static List<IntelHexLine> BinToHexLines(byte[] image, uint address)
        {
            var lines = new List<IntelHexLine>();
            uint? upper = null;
            for (var offset = 0; offset < image.Length;)
            {
                var current = address + (uint)offset;
                if (upper != current >> 16)
                {
                    upper = current >> 16;
                    lines.Add(new IntelHexLine(0, IntelHexLine.ExtendedLinearAddressRecord, new[] { (byte)(upper.Value >> 8), (byte)upper.Value }));
                }

                // A line never crosses a 64 KiB boundary.
                var length = (int)Math.Min(Math.Min(BinLineLength, image.Length - offset), 0x10000 - (current & 0xFFFF));
                var payload = new byte[length];
                Array.Copy(image, offset, payload, 0, length);
                lines.Add(new IntelHexLine((ushort)(current & 0xFFFF), IntelHexLine.DataRecord, payload));
                offset += length;
            }

            lines.Add(new IntelHexLine(0, IntelHexLine.EofRecord, new byte[0]));
            return lines;
        }
    }
}
