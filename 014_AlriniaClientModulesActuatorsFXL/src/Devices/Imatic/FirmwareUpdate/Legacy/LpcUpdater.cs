using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.IntelHex;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.Actuators.FX.Logic.Devices.Imatic.FirmwareUpdate.Legacy
{
    /// <summary>
    /// Writes a HEX image over the serial link into the flash of an NXP LPC chip through its
    /// built-in ROM ISP bootloader (the "hard" bootloader mode): autobaud, unlock, prepare/erase,
    /// write RAM with UU-encoded lines, copy RAM to flash. The user is asked to put the board into
    /// ISP mode before and to restart it afterwards. Progress runs from 0 to 1.
    /// </summary>
    public class LpcUpdater : TargetUpdaterBase
    {
        /// <summary>
        /// Neither the code nor the firmware files name the LPC part, so this is a conservative
        /// layout: the one of the LPC17xx family (sectors 0-15 of 4 KB, then 32 KB sectors up to
        /// 512 KB). Entries are (start address, size).
        /// </summary>
        public static readonly IReadOnlyList<(uint Start, uint Size)> DefaultFlashSectors = BuildLpc17xxSectors();

        /// <summary>RAM the ISP leaves free on LPC17xx (it uses 0x10000000-0x100001FF itself).</summary>
        public const uint DefaultRamBufferAddress = 0x10000200;

        /// <summary>Block written to RAM and copied to flash at once; a size the C command accepts.</summary>
        public const int BlockSize = 1024;

        /// <summary>Crystal frequency in kHz sent after synchronisation.</summary>
        public const int CrystalKHz = 12000;

        private const string UnlockCode = "23130";
        private const int UuBytesPerLine = 45;
        private const int UuLinesPerChecksum = 20;

        private static readonly string[] ReturnCodeNames =
        {
            "CMD_SUCCESS", "INVALID_COMMAND", "SRC_ADDR_ERROR", "DST_ADDR_ERROR", "SRC_ADDR_NOT_MAPPED",
            "DST_ADDR_NOT_MAPPED", "COUNT_ERROR", "INVALID_SECTOR", "SECTOR_NOT_BLANK",
            "SECTOR_NOT_PREPARED_FOR_WRITE_OPERATION", "COMPARE_ERROR", "BUSY", "PARAM_ERROR", "ADDR_ERROR",
            "ADDR_NOT_MAPPED", "CMD_LOCKED", "INVALID_CODE", "INVALID_BAUD_RATE", "INVALID_STOP_BIT",
            "CODE_READ_PROTECTION_ENABLED"
        };

        private readonly IDeviceConnection _deviceConnection;
        private readonly IFirmwareUpdateUserAction _userAction;

        private Stream _input;
        private Stream _output;
        private readonly byte[] _readBuffer = new byte[256];
        private readonly List<byte> _received = new List<byte>();
        // A read that timed out is kept and awaited again, because a serial stream does not always
        // honour cancellation and a second read would overlap it.
        private Task<int> _pendingRead;

        public LpcUpdater(IDeviceConnection deviceConnection, IFirmwareUpdateUserAction userAction)
        {
            _deviceConnection = deviceConnection ?? throw new ArgumentNullException(nameof(deviceConnection));
            _userAction = userAction;
        }

        /// <summary>The HEX targets offered in the plain update window.</summary>
        public override List<ImaticDeviceType> DeviceTypes { get; } = new List<ImaticDeviceType>
        {
            ImaticDeviceType.IMC01, ImaticDeviceType.IMC02, ImaticDeviceType.IMC11, ImaticDeviceType.IMC21
        };

        public override List<FirmwareType> FirmwareTypes { get; } = new List<FirmwareType> { FirmwareType.BootloaderHard };

        /// <summary>The ROM bootloader speaks its own text protocol on the raw streams.</summary>
        public override bool UsesCommunicationManager => false;

        public IReadOnlyList<(uint Start, uint Size)> FlashSectors { get; set; } = DefaultFlashSectors;

        public uint RamBufferAddress { get; set; } = DefaultRamBufferAddress;

        public TimeSpan ReplyTimeout { get; set; } = TimeSpan.FromSeconds(3);

        public TimeSpan EraseTimeout { get; set; } = TimeSpan.FromSeconds(20);

        public override IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default, bool bSimulate = false)
        {
            return Observable.Create<UpdateProgress>(async observer =>
            {
                try
                {
                    observer.OnNext(new UpdateProgress(0));
                    var image = LoadImage(file);

                    if (_userAction != null && !await _userAction.PromptUserAsync(
                            "Put the board into ISP mode (ISP jumper set, then reset or power-cycle it) and confirm."))
                        throw new OperationCanceledException();

                    _input = _deviceConnection.InputStream;
                    _output = _deviceConnection.OutputStream;
                    _received.Clear();

                    LogToUserInterface("Synchronizing with the LPC ISP bootloader...", MessageType.Debug);
                    await SynchronizeAsync(cancellationToken);
                    await CommandAsync("U " + UnlockCode, ReplyTimeout, cancellationToken);

                    var lastSector = SectorOf((uint)image.Length - 1);
                    if (!bSimulate)
                    {
                        LogToUserInterface($"Erasing sectors 0..{lastSector}...", MessageType.Debug);
                        await CommandAsync($"P 0 {lastSector}", ReplyTimeout, cancellationToken);
                        await CommandAsync($"E 0 {lastSector}", EraseTimeout, cancellationToken);
                    }

                    // Block 0 holds the vector table and goes last, so an interrupted update never
                    // leaves an image the ROM takes for valid user code.
                    var blocks = image.Length / BlockSize;
                    var order = Enumerable.Range(1, blocks - 1).Concat(new[] { 0 }).ToList();
                    for (var i = 0; i < order.Count; i++)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        var flashAddress = (uint)(order[i] * BlockSize);
                        await WriteRamAsync(image, (int)flashAddress, BlockSize, cancellationToken);
                        if (!bSimulate)
                        {
                            var sector = SectorOf(flashAddress);
                            await CommandAsync($"P {sector} {sector}", ReplyTimeout, cancellationToken);
                            await CommandAsync($"C {flashAddress} {RamBufferAddress} {BlockSize}", ReplyTimeout, cancellationToken);
                        }
                        observer.OnNext(new UpdateProgress((i + 1.0) / order.Count));
                    }

                    LogToUserInterface("LPC flash written.");
                    if (_userAction != null)
                        await _userAction.PromptUserAsync("Remove the ISP jumper and reset or power-cycle the board to start the new firmware.");
                    observer.OnCompleted();
                }
                catch (Exception e)
                {
                    observer.OnError(e);
                }
            }).Publish().RefCount();
        }

        /// <summary>
        /// Reads the HEX file into a flash image from address 0, padded with 0xFF to whole blocks,
        /// with the LPC17xx vector checksum (word 7 = two's complement of the sum of words 0-6)
        /// set so the ROM starts the code.
        /// </summary>
        public byte[] LoadImage(string file)
        {
            var data = new Dictionary<uint, byte>();
            uint upper = 0;
            foreach (var text in File.ReadLines(file))
            {
                if (string.IsNullOrWhiteSpace(text)) continue;
                var line = new IntelHexLine(text.Trim());
                switch (line.RecordType)
                {
                    case IntelHexLine.DataRecord:
                        for (var i = 0; i < line.Payload.Length; i++)
                            data[upper + line.Address + (uint)i] = line.Payload[i];
                        break;
                    case IntelHexLine.ExtendedSegmentAddressRecord:
                        upper = (uint)((line.Payload[0] << 8 | line.Payload[1]) << 4);
                        break;
                    case IntelHexLine.ExtendedLinearAddressRecord:
                        upper = (uint)(line.Payload[0] << 8 | line.Payload[1]) << 16;
                        break;
                }
            }
            if (data.Count == 0)
                throw new InvalidDataException($"No data in firmware file {file}");

            var flashEnd = FlashSectors[FlashSectors.Count - 1].Start + FlashSectors[FlashSectors.Count - 1].Size;
            var end = data.Keys.Max() + 1;
            if (end > flashEnd)
                throw new InvalidDataException($"Firmware reaches 0x{end:X}, beyond the flash end 0x{flashEnd:X}");

            var image = Enumerable.Repeat((byte)0xFF, (int)((end + BlockSize - 1) / BlockSize * BlockSize)).ToArray();
            foreach (var kv in data)
                image[kv.Key] = kv.Value;

            uint sum = 0;
            for (var w = 0; w < 7; w++)
                sum += BitConverter.ToUInt32(image, w * 4);
            BitConverter.GetBytes(0u - sum).CopyTo(image, 7 * 4);
            return image;
        }

        private int SectorOf(uint address)
        {
            for (var s = 0; s < FlashSectors.Count; s++)
                if (address >= FlashSectors[s].Start && address < FlashSectors[s].Start + FlashSectors[s].Size)
                    return s;
            throw new ArgumentOutOfRangeException(nameof(address), $"0x{address:X} lies in no flash sector");
        }

        /// <summary>
        /// '?' until the ROM answers "Synchronized", then the handshake, the crystal frequency and
        /// echo off. Up to then the ROM echoes every line, so the echoes are read first.
        /// </summary>
        private async Task SynchronizeAsync(CancellationToken ct)
        {
            var synchronized = false;
            for (var attempt = 0; attempt < 10 && !synchronized; attempt++)
            {
                await SendAsync("?", ct);
                try
                {
                    synchronized = await ReadLineAsync(TimeSpan.FromMilliseconds(500), ct) == "Synchronized";
                }
                catch (TimeoutException)
                {
                }
            }
            if (!synchronized)
                throw new TimeoutException("LPC ISP bootloader did not answer the autobaud request.");

            await SendAsync("Synchronized\r\n", ct);
            await ExpectEchoAndAsync("Synchronized", "OK", ct);
            var crystal = CrystalKHz.ToString(CultureInfo.InvariantCulture);
            await SendAsync(crystal + "\r\n", ct);
            await ExpectEchoAndAsync(crystal, "OK", ct);
            await SendAsync("A 0\r\n", ct);
            await ExpectEchoAndAsync("A 0", "0", ct);
        }

        private async Task ExpectEchoAndAsync(string echo, string expected, CancellationToken ct)
        {
            var line = await ReadLineAsync(ReplyTimeout, ct);
            if (line == echo)
                line = await ReadLineAsync(ReplyTimeout, ct);
            if (line != expected)
                throw new InvalidOperationException($"LPC ISP: expected \"{expected}\" after \"{echo}\", got \"{line}\"");
        }

        /// <summary>Sends a command and fails unless the return code is 0 (CMD_SUCCESS).</summary>
        private async Task CommandAsync(string command, TimeSpan timeout, CancellationToken ct)
        {
            await SendAsync(command + "\r\n", ct);
            var reply = await ReadLineAsync(timeout, ct);
            if (reply == "0")
                return;
            var name = int.TryParse(reply, out var code) && code >= 0 && code < ReturnCodeNames.Length ? ReturnCodeNames[code] : "unknown reply";
            throw new InvalidOperationException($"LPC ISP command \"{command}\" failed: {reply} ({name})");
        }

        /// <summary>
        /// W command, then UU-encoded lines of 45 bytes; after every 20 lines and at the end the
        /// decimal byte sum goes out and the ROM answers OK or RESEND (the group is sent again).
        /// </summary>
        private async Task WriteRamAsync(byte[] image, int offset, int count, CancellationToken ct)
        {
            await CommandAsync($"W {RamBufferAddress} {count}", ReplyTimeout, ct);
            var groupBytes = UuBytesPerLine * UuLinesPerChecksum;
            for (var group = 0; group < count; group += groupBytes)
            {
                var length = Math.Min(groupBytes, count - group);
                for (var attempt = 0; ; attempt++)
                {
                    var sb = new StringBuilder();
                    long sum = 0;
                    for (var l = 0; l < length; l += UuBytesPerLine)
                    {
                        var n = Math.Min(UuBytesPerLine, length - l);
                        sb.Append(UuEncodeLine(image, offset + group + l, n)).Append("\r\n");
                        for (var i = 0; i < n; i++)
                            sum += image[offset + group + l + i];
                    }
                    sb.Append(sum.ToString(CultureInfo.InvariantCulture)).Append("\r\n");
                    await SendAsync(sb.ToString(), ct);
                    var reply = await ReadLineAsync(ReplyTimeout, ct);
                    if (reply == "OK")
                        break;
                    if (reply != "RESEND" || attempt >= 3)
                        throw new InvalidOperationException($"LPC ISP: data checksum not accepted ({reply})");
                }
            }
        }

        /// <summary>One UU line: length char, then 4 chars per 3 bytes; 0 is sent as '`'.</summary>
        public static string UuEncodeLine(byte[] data, int offset, int count)
        {
            char Enc(int v) => v == 0 ? '`' : (char)(v + 0x20);
            var sb = new StringBuilder();
            sb.Append(Enc(count));
            for (var i = 0; i < count; i += 3)
            {
                var b0 = data[offset + i];
                var b1 = i + 1 < count ? data[offset + i + 1] : 0;
                var b2 = i + 2 < count ? data[offset + i + 2] : 0;
                sb.Append(Enc(b0 >> 2)).Append(Enc((b0 << 4 | b1 >> 4) & 0x3F))
                  .Append(Enc((b1 << 2 | b2 >> 6) & 0x3F)).Append(Enc(b2 & 0x3F));
            }
            return sb.ToString();
        }

        private async Task SendAsync(string text, CancellationToken ct)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            await _output.WriteAsync(bytes, 0, bytes.Length, ct);
            await _output.FlushAsync(ct);
        }

        /// <summary>Next non-empty line without its CR/LF.</summary>
        private async Task<string> ReadLineAsync(TimeSpan timeout, CancellationToken ct)
        {
            var deadline = DateTime.UtcNow + timeout;
            while (true)
            {
                var lf = _received.IndexOf((byte)'\n');
                if (lf >= 0)
                {
                    var line = Encoding.ASCII.GetString(_received.GetRange(0, lf).ToArray()).Trim('\r', '\0');
                    _received.RemoveRange(0, lf + 1);
                    if (line.Length > 0)
                        return line;
                    continue;
                }

                var remaining = deadline - DateTime.UtcNow;
                if (remaining <= TimeSpan.Zero)
                    throw new TimeoutException("LPC ISP bootloader did not answer in time.");
                _pendingRead ??= _input.ReadAsync(_readBuffer, 0, _readBuffer.Length);
                var done = await Task.WhenAny(_pendingRead, Task.Delay(remaining, ct));
                ct.ThrowIfCancellationRequested();
                if (done != _pendingRead)
                    throw new TimeoutException("LPC ISP bootloader did not answer in time.");
                var n = await _pendingRead;
                _pendingRead = null;
                if (n == 0)
                    throw new EndOfStreamException("Connection closed by the LPC ISP bootloader.");
                _received.AddRange(_readBuffer.Take(n));
            }
        }

        private static IReadOnlyList<(uint Start, uint Size)> BuildLpc17xxSectors()
        {
            var sectors = new List<(uint Start, uint Size)>();
            for (uint s = 0; s < 16; s++)
                sectors.Add((s * 0x1000, 0x1000));
            for (uint s = 0; s < 14; s++)
                sectors.Add((0x10000 + s * 0x8000, 0x8000));
            return sectors;
        }
    }
}
