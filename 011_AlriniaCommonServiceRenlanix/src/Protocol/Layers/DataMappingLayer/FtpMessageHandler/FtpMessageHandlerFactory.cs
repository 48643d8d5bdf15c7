/*
 * Picks the handler for an FTP-related response by its exact runtime type and binds it to the
 * caller's protocol context. Progress responses map to handlers that raise events, while final
 * file and directory results map to handlers that report an executed operation. Each type's
 * handler is created on first request and then reused.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    internal static class FtpMessageHandlerFactory
    {
        /// <summary>
        /// Keys are exact types, since lookup uses GetType, so a subclass of a mapped response
        /// finds no handler. Each Lazy builds its handler once and hands out that same instance
        /// afterwards.
        /// </summary>
        private static readonly IDictionary<Type, Lazy<IMessageHandler>> TypeToHandlerMapper;

        static FtpMessageHandlerFactory()
        {
            TypeToHandlerMapper = new Dictionary<Type, Lazy<IMessageHandler>>();
            TypeToHandlerMapper.Add(typeof(AppResponseReadFileProgress), new Lazy<IMessageHandler>(() => new AppResponseReadFileProgressHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseWriteFileProgress), new Lazy<IMessageHandler>(() => new AppResponseWriteFileProgressHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseReadFile), new Lazy<IMessageHandler>(() => new AppResponseReadFileHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseWriteFile), new Lazy<IMessageHandler>(() => new AppResponseWriteFileHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseDeleteFile), new Lazy<IMessageHandler>(() => new AppResponseDeleteFileHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseDeleteDirectory), new Lazy<IMessageHandler>(() => new AppResponseDeleteDirectoryHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseGetFolderListining), new Lazy<IMessageHandler>(() => new AppResponseGetFolderListingFileHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseCreateDirectory), new Lazy<IMessageHandler>(() => new AppResponseCreateDirectoryHandler()));
        }

        public static IMessageHandler GetHandler(object response, ITopProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext)
        {
            if (response == null)
                throw new ArgumentNullException(nameof(response));
            if (protocolContext == null)
                throw new ArgumentNullException(nameof(protocolContext));

            var responseType = response.GetType();

            if (TypeToHandlerMapper.TryGetValue(responseType, out Lazy<IMessageHandler> messageHandler))
            {
                // The shared instance's context is overwritten on every call, so a handler holds
                // whichever context was passed last.
                messageHandler.Value.ProtocolContext = protocolContext;
                return messageHandler.Value;
            }

            // Unmapped response types return null rather than throwing, so callers must check the
            // result.
            return null;
        }
    }
}
