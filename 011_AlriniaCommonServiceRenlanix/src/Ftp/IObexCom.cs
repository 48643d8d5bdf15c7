using Alrinia.Common.Service.Renlanix.Ftp.Fsm;
using Alrinia.Common.Service.Renlanix.Ftp.Telegram;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// The low-level OBEX link the FTP state machine writes its telegrams through.
    /// </summary>
    public interface IObexCom
    {
        /// <summary>The OBEX state machine driven by this link.</summary>
        FsmObex FsmObex { get; }

        /// <summary>Protocol of the last telegram written (set by the writer).</summary>
        object ServiceProtocol { get; }

        /// <summary>Writes one request telegram to the device.</summary>
        void WriteTelToAc(ObxTelegram tel);

        /// <summary>Closes the link.</summary>
        void Close();
    }

    /// <summary>
    /// Writer the state machine calls to send a telegram to the device.
    /// </summary>
    public delegate void AcWriteRequestDel(ObxTelegram tel);
}
