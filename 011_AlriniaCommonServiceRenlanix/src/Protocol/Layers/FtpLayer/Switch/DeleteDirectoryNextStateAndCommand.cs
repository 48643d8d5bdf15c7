/*
 * Prepares a directory deletion with the same state and telegram as a file deletion; only the name
 * comes from GetDirectoryName rather than GetFileName.
 */
using System;


using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
{
    public class DeleteDirectoryNextStateAndCommand : NextStateAndCommandBuilder
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DeleteDirectoryNextStateAndCommand));

        public override NextStateAndCommand Create(IAppFtpCommand commando,
            IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
            FtpLayerContext context)
        {
            if (!(commando is AppCommandDeleteDirectory delDir))
            {
                throw new ArgumentException("invalid type of commando parameter");
            }
            var result = new NextStateAndCommand();
            // The name is fixed now, while the connection id is read from the context only when
            // the action runs.
            var filename = FtpLayerBase.GetDirectoryName(delDir.Path);
            Logger.LogDebug("file name " + filename);
            // Directories use the delete-file state, since the delete telegram is the same for
            // both.
            result.State = new FtpLayerDeleteFile(protocolContext, context);
            result.FtpCommand = () =>
            {
                // Nothing is sent until the caller invokes FtpCommand.
                var cmd = ObexFtpTelegramBuilder.CreateDeleteFileOrDirCommando(filename, context.ConnectionId);
                protocolContext.PutDown(cmd);
            };
            return result;
        }
    }
}
