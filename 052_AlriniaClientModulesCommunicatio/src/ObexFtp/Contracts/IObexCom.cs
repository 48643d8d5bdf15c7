using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;

namespace Alrinia.Client.Modules.Communication.Renlanix.ObexFtp
{
    /// <summary>
    /// OBEX communication layer: owns the OBEX state machine and carries its telegrams to the
    /// device.
    /// </summary>
    public interface IObexCom
    {
        FsmObex FsmObex { get; }

        object ServiceProtocol { get; }

        /// <summary>
        /// Sends one OBEX telegram to the device; the reply is fed back into <see cref="FsmObex"/>.
        /// </summary>
        void WriteTelToAc(ObxTelegram tel);

        void Close();
    }

    /// <summary>
    /// Writer the OBEX state machine calls to put a telegram on the wire.
    /// </summary>
    public delegate void AcWriteRequestDel(ObxTelegram tel);
}
