/*
 * Connects the OBEX state machine to a send-and-receive function supplied by the caller and
 * chooses the maximum packet length for the link. The constructor sets ManualMatsuPaketLen, picks
 * the packet length from the connection type and the product's firmware limit, caps it at 512,
 * resets FsmObex and installs WriteTelToAc as its writer. From then on, each outgoing telegram is
 * sent on a background task, and the reply is handed back to FsmObex as a response telegram.
 * Firmware-dependent limits and features compare one fixed firmware version field against
 * constants for each product.
 */
#region Usings

using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Threading.Tasks;

using ConnectionType = Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType;

#endregion Usings

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// OBEX Communication layer
    /// </summary>
    public class ObexCom : IObexCom
    {
        #region Private Fields

        private Func<byte[], Task<byte[]>> _writeTele;

        private readonly ProductType _product;

        private const int Ac2FwVersionExtFormat = 0x00020000;

        private const int Ac2FwVersionZip = 0x00020301;

        private const int Ac2FwVersionBtTimeoutBugfix = 0x00030201;

        private const int Ac2FwVersionBtCtsBugfix = 0x00030202;

        private const int Ac2FwVersionWithCopyDownload = 0x00010200;

        private const int SgmFwVersionExtFormat = 0x00010301;

        private const int SgmFwVersionZip = 0x00010301;

        private const int SgmFwVersionWithCopyDownload = 0x00010301;

        // Paketlaenge fuer mit Express Timings Bluetooth Connection
        private const ushort BluetoothLongPaketLen = 1024;

        //Matsushita Bugfix Paketlaenge fuer manuelle Konfiguration
        private const ushort BluetoothMatsushitaPaketLen = 304;

        //Matsushita Bugfix Paketlaenge fuer manuelle Konfiguration
        private const ushort BluetoothMatsushitaPaketLen512 = 503;

        // Paketlaenge fuer Bluetooth Connection
        private const ushort BluetoothMediumPaketLen = 512;

        // Paketlaenge fuer RS232 Connection
        private const ushort Rs232PaketLen = 512;

        // "Kleine" Paketlänge, die für ältere Geräte verwendet wird...
        private const ushort ShortPktLen = 0xDC;

        // ... bzw. von unseren älteren Transportstacks vorgegeben wird.
        private const int DpV1PaketLen = 222;

        private const int ModbusPaketLen = 237;

        private bool _useExtFormat;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Communication layer with ALRINIA AC and RENLANIX devices
        /// </summary>
        /// <param name="function"></param>
        /// <param name="conType"></param>
        /// <param name="product"></param>
        /// <param name="btAddr"></param>
        public ObexCom(Func<byte[], Task<byte[]>> function, ConnectionType conType, ProductType product, long btAddr = 0, ushort manPaketLen = 0)
        {
            _writeTele = function;
            FsmObex = new FsmObex();
            _product = product;
            // Set before the length is chosen, because the AC2 firmware limit returns this value
            // when it is non-zero and the Bluetooth address passes the OUI check.
            ManualMatsuPaketLen = manPaketLen;
            // For example, with the fixed firmware version and no manual length, an AC2 over
            // Bluetooth gives min(1024, 1024) = 1024, which the check below cuts to 512. Over
            // Profibus it gives min(222, 1024) = 222.
            FsmObex.ApplicatioMaxPacketLength = ChooseMaxPaketLength(conType, btAddr);
            if(FsmObex.ApplicatioMaxPacketLength > 512)
            {
                FsmObex.ApplicatioMaxPacketLength = 512;
            }
            DEBUG.WriteLine($"(Obex) Max Packet Length = {FsmObex.ApplicatioMaxPacketLength}");
            // Assigned after ChooseMaxPaketLength, so the value computed there is replaced by
            // true.
            _useExtFormat = true;
            FsmObex.ResetFSM();
            // FsmObex sends its telegrams through AcWriter, so from here on every outgoing
            // telegram goes through WriteTelToAc.
            FsmObex.AcWriter = WriteTelToAc;
        }

        public void WriteTelToAc(ObxTelegram tel)
        {
            // The caller returns at once, and the response reaches FsmObex later through
            // AddSerToFsmObxTelegram. If the send function throws, the error is only logged, and
            // no response is passed to the state machine.
            Task.Run(async () =>
            {
                try
                {
                    var dat = await _writeTele(tel.RawData);
                    var otel = new ObxRspTelegram(dat);
                    FsmObex.AddSerToFsmObxTelegram(otel);
                   
                }
                catch(Exception e)
                {
                    DEBUG.WriteLine("*** Exception: WriteTelToAc: " + e.Message);
                }
                
            });
        }

        #endregion Public Constructors

        #region Public Properties

        public object ServiceProtocol { get; private set; } = null;

        public FsmObex FsmObex { get; private set; }

        public ushort ManualMatsuPaketLen { get; private set; }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// Every version comparison in this class uses this value, and nothing here changes it. The
        /// packet length and the feature checks therefore depend only on product, connection type
        /// and address.
        /// </summary>
        private int _preFwGesamtversion = 0x00030300;
        private int _preBluetoothVersion = 30;

        #endregion Private Fields

        #region Public Properties

        public bool ZipPossible => IsZipPossible();
        /// <summary>
        /// SGx compares against the SGM constant, and every other product against the AC2 constant.
        /// </summary>
        public bool SupportsDownloadDir =>
            (_product == ProductType.SGx)
            ? (_preFwGesamtversion >= SgmFwVersionWithCopyDownload)
            : (_preFwGesamtversion >= Ac2FwVersionWithCopyDownload);

        #endregion Public Properties

        #region Public Methods

        public void Close()
        {
        }

        /// <summary>
        /// RaiseEvent Funktion
        /// </summary>
        public void OnIsActiveChanged(object sender, IsActiveEventArgs e)
        {
            FsmObex.OnRenlanixIsActiveChanged(sender, e);
        }

        #endregion Public Methods

        #region Private Methods

        private ushort ChooseMaxPaketLength(ConnectionType connectionType, long btAddr)
        {
            // zunächst Check, mit welchem Link wir reden
            var transportMaxPaketLen = ShortPktLen;

            // Exactly one branch below replaces the short starting length. Bluetooth, and any
            // connection type not listed, gets 1024.
            if (connectionType == ConnectionType.Profibus)
            {
                transportMaxPaketLen = DpV1PaketLen;
            }
            else if (connectionType == ConnectionType.ModbusCom)
            {
                transportMaxPaketLen = ModbusPaketLen;
            }
            else if (connectionType == ConnectionType.Serial)
            {
                transportMaxPaketLen = Rs232PaketLen;
            }
            else
            {
                transportMaxPaketLen = BluetoothLongPaketLen; // für Profils, die 1k unterstützen
            }

            // dann Check, was die Firmware kann...
            var firmwarePacketLength = _product == ProductType.SGx
                 ? GetFirmwareMaxPacketLengthSgm()
                 : GetFirmwareMaxPacketLengthAc2(btAddr);

            // ... und nehmen von beiden das Minimum.
            var maxPksLen = Math.Min(transportMaxPaketLen, firmwarePacketLength);
            // The extended format is chosen only when the result is larger than 0xDC (220), so
            // Profibus with 222 already qualifies.
            _useExtFormat = maxPksLen > ShortPktLen;
            return maxPksLen;
        }

        /// <summary>
        /// Returns the max package length of the AC
        /// </summary>
        private ushort GetFirmwareMaxPacketLengthAc2(long btAddr)
        {
            // A btAddr of 0 or less skips the OUI check and uses the general thresholds.
            if (btAddr > 0 && IsMatsushitaBtDevice(btAddr))
            {
                if (ManualMatsuPaketLen != 0)
                {
                    return ManualMatsuPaketLen;
                }

                // With the fixed firmware version and a Bluetooth version of 30, this branch
                // returns 1024.
                if (_preFwGesamtversion >= Ac2FwVersionBtCtsBugfix)
                {
                    // mit Fernwartungs-Mode selbst bei BT25 (der auch nur 256 kann) 1k!
                    return (_preBluetoothVersion >= 25) ? BluetoothLongPaketLen : BluetoothMatsushitaPaketLen512;
                }
                else
                {
                    return BluetoothMatsushitaPaketLen;
                }
            }
            else
            {
                // Thresholds are checked from the highest constant down, so the first one the
                // version reaches decides the length.
                if (_preFwGesamtversion >= Ac2FwVersionBtTimeoutBugfix)
                {
                    return BluetoothLongPaketLen;
                }
                else if (_preFwGesamtversion >= Ac2FwVersionExtFormat)
                {
                    return BluetoothMediumPaketLen;
                }
                else
                {
                    return ShortPktLen;
                }
            }
        }

        /// <summary>
        /// Returns the max package length of the SGM
        /// </summary>
        private ushort GetFirmwareMaxPacketLengthSgm()
        {
            // SGx firmware never allows more than 512.
            return (_preFwGesamtversion >= SgmFwVersionExtFormat)
                ? BluetoothMediumPaketLen
                : ShortPktLen;
        }

        private static bool IsMatsushitaBtDevice(long btAddr)
        {
            // Masking with ~0xFFFFFF clears the low 24 bits, and the shift moves the remaining
            // upper bits down. Only the part of the address above its low three bytes is compared.
            var oui = (int)((btAddr & ~0xFFFFFF) >> 24);
            return oui == 0x1343;       // OUI = 13-43 
        }

        private bool IsZipPossible()
        {
            return (_product == ProductType.SGx)
                ? (_preFwGesamtversion >= SgmFwVersionZip)
                : (_preFwGesamtversion >= Ac2FwVersionZip);
        }

        #endregion Private Methods
    }
}
