/*
 * Chooses a handler for a file or folder reply by the reply's exact runtime type and returns a new
 * handler bound to the caller's protocol context. The static constructor fills the type table
 * once. GetHandler checks both arguments, looks up the reply's type, builds a new object of the
 * cached handler's class and sets its ProtocolContext. A type missing from the table yields null
 * rather than an exception, so callers must test the result.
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
        /// Keyed by exact reply type; each Lazy value is only read for its runtime type, whose
        /// parameterless constructor GetHandler then calls.
        /// </summary>
        private static readonly IDictionary<Type, Lazy<IMessageHandler>> TypeToHandlerMapper;

        static FtpMessageHandlerFactory()
        {
            // Each handler is created on first use and serves as the template for a fresh
            // instance for every later reply of the same type.
            TypeToHandlerMapper = new Dictionary<Type, Lazy<IMessageHandler>>();
            // Add throws on a repeated key, so each reply type may appear only once; a duplicate
            // would make the static constructor fail and leave the class unusable.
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

            // GetType returns the runtime type, so a subclass of a mapped reply type finds no
            // entry and gets null.
            var responseType = response.GetType();

            if (TypeToHandlerMapper.TryGetValue(responseType, out Lazy<IMessageHandler> messageHandler))
            {
                // Each lookup gets its own handler instance, so its context belongs to this
                // caller only.
                var handler = (IMessageHandler)Activator.CreateInstance(messageHandler.Value.GetType(), true);
                handler.ProtocolContext = protocolContext;
                return handler;
            }

            return null;
        }
    }
}
