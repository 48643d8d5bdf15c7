/*
 * Prepares a file deletion: validates the command type, takes the file name from the path, and
 * returns the delete-file state plus an action that sends a name-only PUT through the protocol
 * context.
 */
using System;


using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
{
    public class DeleteFileNextStateAndCommand : NextStateAndCommandBuilder
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DeleteFileNextStateAndCommand));

        public override NextStateAndCommand Create(IAppFtpCommand commando,
            IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
            FtpLayerContext context)
        {
            // Wrong command types throw ArgumentException, unlike the factory, which returns null
            // for unknown types.
            if (!(commando is AppCommandDeleteFile delFile))
            {
                throw new ArgumentException("invalid tyoe of commando parameter");
            }
            var result = new NextStateAndCommand();
            var filename = FtpLayerBase.GetFileName(delFile.Path);
            Logger.LogDebug("file name " + filename);
            result.State = new FtpLayerDeleteFile(protocolContext,
                context);
            // Nothing is sent here; the telegram goes out only when FtpCommand is invoked, using
            // the connection id current at that moment.
            result.FtpCommand = () =>
            {
                var cmd = ObexFtpTelegramBuilder.CreateDeleteFileOrDirCommando(filename, context.ConnectionId);
                protocolContext.PutDown(cmd);
            };
            return result;
        }
    }
}
