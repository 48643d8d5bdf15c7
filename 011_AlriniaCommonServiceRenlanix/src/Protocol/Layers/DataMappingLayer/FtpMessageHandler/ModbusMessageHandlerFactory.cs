/*
 * Chooses a handler for device discovery and connection replies by the reply's exact runtime type
 * and returns a new handler carrying the caller's protocol context. The static constructor builds
 * the table once, and GetHandler only reads it afterwards.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler
{
    /// <summary>
    /// Fieldbus counterpart of FtpMessageHandlerFactory, with the same exact-type lookup, a fresh
    /// handler per call and null for unknown types.
    /// </summary>
    internal static class ModbusMessageHandlerFactory
    {
        private static readonly IDictionary<Type, Lazy<IMessageHandler>> TypeToHandlerMapper;

        static ModbusMessageHandlerFactory()
        {
            TypeToHandlerMapper = new Dictionary<Type, Lazy<IMessageHandler>>();
            // Several reply types share a handler class: connected, disconnected and discovery
            // started use the invoke-execute handler, while device found and discovery stopped use
            // the device found handler.
            TypeToHandlerMapper.Add(typeof(AppResponseDeviceFound), new Lazy<IMessageHandler>(() => new AppResponseDeviceFoundHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseConnected), new Lazy<IMessageHandler>(() => new AppResponseInvokeExecuteOperationHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseDisconnected), new Lazy<IMessageHandler>(() => new AppResponseInvokeExecuteOperationHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseDiscoveryStarted), new Lazy<IMessageHandler>(() => new AppResponseInvokeExecuteOperationHandler()));
            TypeToHandlerMapper.Add(typeof(AppResponseDiscoveryStopped), new Lazy<IMessageHandler>(() => new AppResponseDeviceFoundHandler()));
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
                // Passing true lets Activator use a non-public parameterless constructor; a
                // handler class without any parameterless constructor makes this call throw.
                var handler = (IMessageHandler)Activator.CreateInstance(messageHandler.Value.GetType(), true);
                handler.ProtocolContext = protocolContext;
                return handler;
            }

            // Unmapped reply types, including subclasses of mapped ones, end here.
            return null;
        }
    }
}
