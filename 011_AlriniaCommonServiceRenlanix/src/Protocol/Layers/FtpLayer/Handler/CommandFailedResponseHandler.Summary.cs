namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler
{
    /// <summary>
    /// Used for every reply code other than Continue and Success.
    /// </summary>
    /// <remarks>
    /// This piece held a second constructor, logger and Handle of the same signatures; the fuller
    /// ones (with the command-chain handling) are kept once in CommandFailedResponseHandler.cs.
    /// </remarks>
    internal partial class CommandFailedResponseHandler
    {
    }
}
