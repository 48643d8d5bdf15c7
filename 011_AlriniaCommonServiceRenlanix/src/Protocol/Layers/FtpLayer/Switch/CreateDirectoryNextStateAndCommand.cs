/*
 * Prepares a directory creation: checks the command type, derives the folder name from its path
 * right away, and returns the create-directory state together with an action that, when run, sends
 * a SetPath with creation allowed through the protocol context.
 */
using System;

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
{
    public class CreateDirectoryNextStateAndCommand : NextStateAndCommandBuilder
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CreateDirectoryNextStateAndCommand));

        public override NextStateAndCommand Create(IAppFtpCommand commando,
            IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext,
          FtpLayerContext context)
        {
            var result = new NextStateAndCommand();
            // Any other command type throws ArgumentException instead of returning a partial
            // result.
            if (!(commando is AppCommandCreateDirectory delDir))
            {
                throw new ArgumentException("Invalid type of commando parameter");
            }
            var folderName = FtpLayerBase.GetDirectoryName(delDir.Path);
            Logger.LogDebug("directory name " + folderName);
            result.State = new FtpLayerCreateDirectory(protocolContext, context);
            // The closure reads context.ConnectionId only when invoked, so the id current at send
            // time is used, not the one at build time.
            result.FtpCommand = () =>
            {
                var tmp = ObexFtpTelegramBuilder.CreateCreateDirectoryCommando(folderName,
                     context.ConnectionId);
                protocolContext.PutDown(tmp);
            };
            return result;
        }
    }
}
