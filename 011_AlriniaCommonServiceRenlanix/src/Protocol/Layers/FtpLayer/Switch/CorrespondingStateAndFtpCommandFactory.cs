/*
 * Maps an application FTP command to the state that should handle it and a deferred action that
 * sends its first telegram. Lookup is by the command's exact runtime type, so derived types find
 * no entry, and unknown types give null. Each builder is created lazily on first use and then
 * reused for every later call, so builders must keep no per-call state.
 */
using System;
using System.Collections.Generic;

using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;


namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
{
    static class CorrespondingStateAndFtpCommandFactory
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(CorrespondingStateAndFtpCommandFactory));
        private static readonly IDictionary<Type, Lazy<NextStateAndCommandBuilder>> CommandTypeToBuiler = new Dictionary<Type, Lazy<NextStateAndCommandBuilder>>
                  {
                      {typeof(AppCommandReadFile), new Lazy<NextStateAndCommandBuilder>(() => new ReadFileNextStateAndCommand()) },
                      {typeof(AppCommandWriteFile), new Lazy<NextStateAndCommandBuilder>(() => new WriteFileNextStateAndCommand()) },
                      {typeof(AppFtpCommandGetFolderListing), new Lazy<NextStateAndCommandBuilder>(() => new GetFolderListingNextStateAndCommand()) },
                      {typeof(AppCommandDeleteFile), new Lazy<NextStateAndCommandBuilder>(() => new DeleteFileNextStateAndCommand()) },
                      {typeof(AppCommandDeleteDirectory), new Lazy<NextStateAndCommandBuilder>(() => new DeleteDirectoryNextStateAndCommand()) },
                      {typeof(AppCommandCreateDirectory), new Lazy<NextStateAndCommandBuilder>(() => new CreateDirectoryNextStateAndCommand()) }
                  };

        public static NextStateAndCommand Create(IAppFtpCommand commando,
                                                       IProtocolContext<ProtocolMessage, ProtocolMessage>
                                                           protocolContext,
                                                       FtpLayerContext context)
        {
            // A null commando throws NullReferenceException here, before any lookup.
            Logger.LogDebug(commando.GetType().ToString());
            if (CommandTypeToBuiler.TryGetValue(commando.GetType(), out Lazy<NextStateAndCommandBuilder> nextStateBuilder))
            {
                // Value creates the builder only on first access; the result pairs a new state
                // with an action to run later.
                return nextStateBuilder.Value.Create(commando, protocolContext, context);
            }
            return null;
        }
    }
}
