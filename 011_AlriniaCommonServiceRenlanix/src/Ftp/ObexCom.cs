/*
 * Adapts the OBEX state machine to a device connection. The constructor picks a maximum packet
 * length from the connection type, the product and the firmware version, and installs WriteTelToAc
 * as the state machine's writer. Each telegram the machine emits is sent on a background task
 * through FtpFileService; the device reply is trimmed of its framing bytes and fed back into
 * FsmObex as a response telegram. Version thresholds in the constants are compared against
 * _preFwGesamtversion to decide packet length, ZIP support and directory download.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using System;
using Alrinia.Client.Modules.Localization.Common.Logic;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;
using Alrinia.Common.Service.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that encapsulates the lowlevel AC2 communication.
    /// </summary>
    public class ObexCom : IObexCom
    {
        #region Fields
        private readonly ProductType _product;

        // ReSharper disable UnusedMember.Local
        private const int Ac2FwVersionExtFormat = 131072;
        private const int Ac2FwVersionZip = 131841;
        private const int Ac2FwVersionBtTimeoutBugfix = 0x030201;
        private const int Ac2FwVersionBtCtsBugfix = 0x030202;
        private const int Ac2FwVersionWithCopyDownload = 66048;
        /// <summary>
        /// Thresholds are compared with _preFwGesamtversion by &gt;=; the three SGx values are
        /// equal, so a single SGx version enables extended format, ZIP and copy download together.
        /// </summary>
        private const int SgmFwVersionExtFormat = 66305;
        private const int SgmFwVersionZip = 66305;
        private const int SgmFwVersionWithCopyDownload = 66305;
        // ReSharper restore UnusedMember.Local

        private const ushort BluetoothLongPaketLen = 1024;
        private const ushort BluetoothMatsushitaPaketLen = 304;
        private const ushort BluetoothMatsushitaPaketLen512 = 503;
        private const ushort BluetoothMediumPaketLen = 512;
        private const ushort Rs232PaketLen = 512;
        /// <summary>
        /// Packet lengths above this value switch the extended telegram format on in
        /// ChooseMaxPaketLength; it is also the fallback length for the oldest firmware.
        /// </summary>
        private const ushort ShortPktLen = 220;            // für Connect
        private const int DpV1PaketLen = 222;
        private const int ModbusPaketLen = 237;
        private const int ModbusTcpPaketLen = 127;

        private RenlanixService _renlanixService;
        #endregion

        #region Properties and Indexers

        /// <summary>
        /// Holds the protocol object of the most recent write, set from the background task in
        /// WriteTelToAc.
        /// </summary>
        public object ServiceProtocol { get; private set; }

        public FsmObex FsmObex { get; private set; }

        /// <summary>
        /// A non-zero value overrides the computed length for Matsushita Bluetooth modules.
        /// </summary>
        public ushort ManualMatsuPaketLen { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        ///     Creates an instance
        /// </summary>
        /// <param name="renlanixService">Interface to physical device</param>
        /// <param name="product"></param>
        /// <param name="btAddr"></param>
        /// <param name="manPaketLen"></param>
        public ObexCom(RenlanixService renlanixService,
            ProductType product,
            long btAddr = 0,
            ushort manPaketLen = 0)
        {
            _renlanixService = renlanixService;
            FsmObex = new FsmObex();
            _product = product;

            // Must be set before ChooseMaxPaketLength, which reads it for Matsushita devices.
            ManualMatsuPaketLen = manPaketLen;

            FsmObex.ApplicatioMaxPacketLength = ChooseMaxPaketLength(_renlanixService.ConnectionType, btAddr);

            DEBUG.WriteLine($"(Obex) Max Packet Length = {FsmObex.ApplicatioMaxPacketLength}");

            // Runs after ChooseMaxPaketLength and replaces the flag that method derived, so writes
            // use the extended format whatever length was chosen.
            _useExtFormat = true;

            FsmObex.ResetFSM();
            // The state machine's writes are routed to WriteTelToAc from here on.
            FsmObex.AcWriter = WriteTelToAc;
        }
        #endregion

        #region Methods

        public void WriteTelToAc(ObxTelegram tel)
        {
            // Fire-and-forget: the caller returns at once, and the reply reaches the state machine
            // later through AddSerToFsmObxTelegram.
            System.Threading.Tasks.Task.Run(async () =>
            {
                IServiceProtocol prot = null;

                try
                {
                    prot = (await FtpFileService.WriteObexFtpAsync(_renlanixService, tel.RawData, _useExtFormat)).ServiceProtocol;

                    ServiceProtocol = prot;
                    byte[] rsp;

                    // control bytes are stripped of
                    if (prot.ResponseDataLength >= 7 + 2)
                    {
                        // Drops 7 leading and 2 trailing framing bytes; a 20-byte response gives
                        // an 11-byte telegram copied from offset 7.
                        rsp = new byte[prot.ResponseDataLength - 9];
                        Array.Copy(prot.ResponseData, 7, rsp, 0, rsp.Length);
                    }
                    else
                    {
                        // A response shorter than 9 bytes still reaches the state machine, as an
                        // empty telegram.
                        rsp = new byte[0];
                    }

                    var newTel = new ObxRspTelegram(rsp);

                    FsmObex.AddSerToFsmObxTelegram(newTel);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed, so the state machine receives no
                    // telegram for this write; prot is null when the write itself threw, and then
                    // no error is recorded.
                    if (prot != null)
                    {
                        prot.Error = ServiceError.FtpError;
                        prot.ErrorMessage = "Exception: in WriteTelToAc: " + ex.Message;
                    }
                    DEBUG.WriteLine("*** Exception: WriteTelToAc: " + ex.Message);
                }
            });
        }

        /// <summary>
        ///     Gets whether the device supports transferring ZIP files.
        /// </summary>
        public bool ZipPossible => IsZipPossible();

        /// <summary>
        ///     Gets whether the device supports directory download.
        /// </summary>
        public bool SupportsDownloadDir => _product == ProductType.SGx
            ? _preFwGesamtversion >= SgmFwVersionWithCopyDownload
            : _preFwGesamtversion >= Ac2FwVersionWithCopyDownload;

        /// <summary>
        ///     Terminates the AC communication and releases all resources.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        ///     Event handler
        /// </summary>
        /// <param name="sender">The instance sending the event</param>
        /// <param name="e">The new connection state</param>
        public void OnIsActiveChanged(object sender, IsActiveEventArgs e)
        {
            FsmObex.OnRenlanixIsActiveChanged(sender, e);
        }

        private ushort ChooseMaxPaketLength(ConnectionType connectionType, long btAddr)
        {
            ushort maxLen;

            // Transport limit first: DPV1 222, Modbus serial 237, both Modbus TCP enum values 127,
            // serial 512, anything else 1024.
            if (connectionType == ConnectionType.ProfibusDPv1)
            {
                maxLen = DpV1PaketLen;
            }
            else if (connectionType == ConnectionType.ModbusCom)
            {
                maxLen = ModbusPaketLen;
            }
            else if (connectionType == ConnectionType.ModbusTcp)
            {
                maxLen = ModbusTcpPaketLen;
            }
            else if (connectionType == ConnectionType.ModbusTCP)
            {
                maxLen = ModbusTcpPaketLen;
            }
            else if (connectionType == ConnectionType.Serial)
            {
                maxLen = Rs232PaketLen;
            }
            else
            {
                maxLen = BluetoothLongPaketLen;
            }

            ushort fwMaxPacketLength;

            // Firmware limit second; products other than AC2 and SGx use 512.
            if (_product == ProductType.AC2)
            {
                fwMaxPacketLength = GetFirmwareMaxPacketLengthAc2(btAddr);
            }
            else if (_product == ProductType.SGx)
            {
                fwMaxPacketLength = GetFirmwareMaxPacketLengthSgm();
            }
            else
            {
                fwMaxPacketLength = BluetoothMediumPaketLen;
            }

            // The smaller of both limits wins. Example: Serial with AC2 and no Bluetooth address
            // gives min(512, 1024) = 512, which exceeds 220 and enables the extended format.
            var paketLength = Math.Min(maxLen, fwMaxPacketLength);

            _useExtFormat = paketLength > ShortPktLen;

            return paketLength;
        }

        private ushort GetFirmwareMaxPacketLengthAc2(long btAddr)
        {
            // check for firmware weakness with larger packet length in combination with Matsushita bluetooth module
            if ((btAddr > 0) && IsMatsushitaBtDevice(btAddr))
            {
                // Order matters: a manual length wins over any firmware rule.
                if (ManualMatsuPaketLen != 0)
                {
                    return ManualMatsuPaketLen;
                }
                if (_preFwGesamtversion >= Ac2FwVersionBtCtsBugfix)
                {
                    // With the field defaults 0x030300 and 0x001E both tests pass, so a Matsushita
                    // module gets 1024.
                    return _preBluetoothVersion >= 25 ? BluetoothLongPaketLen : BluetoothMatsushitaPaketLen512;
                }

                return BluetoothMatsushitaPaketLen;
            }

            // Non-Matsushita or zero addresses scale with firmware only: 1024, 512 or 220 from
            // newest to oldest.
            if (_preFwGesamtversion >= Ac2FwVersionBtTimeoutBugfix)
            {
                return BluetoothLongPaketLen;
            }
            if (_preFwGesamtversion >= Ac2FwVersionExtFormat)
            {
                return BluetoothMediumPaketLen;
            }
            return ShortPktLen;
        }

        /// <summary>
        /// SGx firmware with the extended format gets 512, otherwise 220.
        /// </summary>
        private ushort GetFirmwareMaxPacketLengthSgm()
        {
            return _preFwGesamtversion >= SgmFwVersionExtFormat ? BluetoothMediumPaketLen : ShortPktLen;
        }

        private static bool IsMatsushitaBtDevice(long btAddr)
        {
            // Clears the low 24 bits and compares the remaining prefix; for example 0x1343123456
            // shifts down to 0x1343 and matches.
            return (int)((btAddr & ~0xffffffL) >> 24) == 0x1343;     // Matsushita ID
        }

        private bool IsZipPossible()
        {
            if (_product == ProductType.SGx)
            {
                return _preFwGesamtversion >= SgmFwVersionZip;
            }
            return _preFwGesamtversion >= Ac2FwVersionZip;
        }
        #endregion Methods

        #region Variables
        /// <summary>
        /// Not assigned anywhere in this class, so every version check uses these starting values.
        /// </summary>
        private int _preFwGesamtversion = 0x030300;
        private int _preBluetoothVersion = 0x001E;
        private bool _useExtFormat;
        #endregion Variables
    }
}
