using FtpCmdCode = Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands.FtpCmdCode;
namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that encasulates an Obex command.
    /// </summary>
    internal class ObexCommand
    {
        /// <summary>
        ///     Gets the command code
        /// </summary>
        internal FtpCmdCode Command { get; private set; }

        /// <summary>
        ///     Gets the obect the command was called with
        /// </summary>
        internal object DataObj { get; private set; }

        /// <summary>
        ///     Creates an instance
        /// </summary>
        /// <param name="cmd">Obex command code</param>
        /// <param name="dat"></param>
        internal ObexCommand(FtpCmdCode cmd, object dat)
        {
            Command = cmd;
            // Stored as given. Neither value is checked, and DataObj may be null.
            DataObj = dat;
        }
    }
}
