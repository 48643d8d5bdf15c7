/*
 * Provides the default state for the user-level layer, which passes ProtocolMessage in both
 * directions. Reader messages go upward, except that CmdPw replies are handed to
 * OnUserLevelMessage, and disconnect messages first reset the level to Observer and switch to the
 * idle state. Writer messages are sorted into FTP requests, user-level commands and FTP-completed
 * events, each with a virtual handler, and everything else goes down unchanged. Subclasses are the
 * individual states; they override these hooks and copy CurrentUserLevel into each new state they
 * create.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer
{
    internal class UserLevelLayerBase : MlDefaultState<ProtocolMessage, ProtocolMessage>
    {
        /// <summary>
        /// The level is not shared between states. Each new state starts at Observer unless its
        /// creator copies the value in the initializer.
        /// </summary>
        public RenlanixUserLevel CurrentUserLevel { get; set; } = RenlanixUserLevel.Observer;

        protected UserLevelLayerBase(IProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(protocolContext) { }

        private static readonly ILogger Logger = LoggerManager.GetLogger("UserLevelLayerBase");

        /// <summary>
        /// The protocol loop only peeks, so each path here ends by dequeuing the message, either
        /// directly or in the default OnUserLevelMessage. Overrides must keep that rule or the loop
        /// offers the same message again.
        /// </summary>
        public override void OnReaderQueue(ProtocolMessage message)
        {
            Logger.LogDebug(Name + ": OnReaderQueue");

            // No return follows, so a disconnect message is still dequeued and passed upward after
            // the state switch. The switch affects only later messages.
            if (IsDiconnectingMessage(message))
            {
                OnDisconnecting(message);
            }
            else if(message.MessageType == ProtocolMessageType.Data)
            {
                var responseType = message.GetResponseType();
                // Only responses whose function class at index 1 is CmdPw are intercepted.
                // Requests and other classes fall through and are passed up.
                if (responseType == RenlanixTelegrammServiceType.Response && message.GetRenlanixFunctionClass(1) == RenlanixFunctionClass.CmdPw)
                {
                    OnUserLevelMessage(message);
                    return;
                }
            }
            ProtocolContext.ReadReaderQueue();
            PutUp(message);
        }

        protected virtual void OnDisconnecting(ProtocolMessage message)
        {
            Logger.LogInfo("OnDisconnecting...");
            CurrentUserLevel = RenlanixUserLevel.Observer;
            ChangeState(new UserLevelLayerIdle(ProtocolContext));
        }

        private static bool IsDiconnectingMessage(ProtocolMessage message)
        {
            return message.MessageType == ProtocolMessageType.Disconnecting ||
                   message.MessageType == ProtocolMessageType.Disconnected;
        }

        protected virtual void OnUserLevelMessage(ProtocolMessage message)
        {
            ProtocolContext.ReadReaderQueue();
            PutUp(message);
        }

        public override void OnWriterQueue(ProtocolMessage message)
        {
            Logger.LogDebug(Name + ": OnWriterQueue");

            // Checks run in a fixed order: FTP request, user-level command, then FTP completed.
            // Anything that matches none of them is dequeued and passed down unchanged.
            if (IsFtpRequest(message))
            {
                OnFtpCommand(message);
                return;
            }

            if (IsUserLevelCommand(message))
            {
                OnUserLevelCommand(message);
                return;
            }

            if (IsFtpCompleted(message))
            {
                OnFtpCommandCompleted();
                return;
            }

            ProtocolContext.ReadWriterQueue();
            PutDown(message);

        }

        /// <summary>
        /// By default the completed notification is consumed without being forwarded. The post-FTP
        /// state overrides this to restore the earlier level.
        /// </summary>
        protected virtual void OnFtpCommandCompleted()
        {
            Logger.LogDebug(Name + ": OnFtpCommandCompleted");
            ProtocolContext.ReadWriterQueue();
        }

        /// <summary>
        /// Dispatches on the runtime type of the command in Tag. The base handlers just dequeue and
        /// drop the command, so a user-level command only reaches the device in a state that
        /// overrides them.
        /// </summary>
        private void OnUserLevelCommand(ProtocolMessage message)
        {
            var userLevelCommand = message.Tag;

            if (userLevelCommand is AppCommandGetUserLevel)
            {
                Logger.LogDebug("OnUserLevelCommand => GetUserLevel");
                OnGetUserLevelCommand(userLevelCommand as AppCommandGetUserLevel);
            }

            else if (userLevelCommand is AppCommandSetUserLevel)
            {
                var setCommand = userLevelCommand as AppCommandSetUserLevel;
                Logger.LogDebug($"OnUserLevelCommand => SetUserLevel {setCommand.UserLevel}");
                OnSetUserLevelCommand(setCommand);
            }

            else if (userLevelCommand is AppCommandResetUserLevel)
            {
                Logger.LogDebug("OnUserLevelCommand => ResetUserLevel");
                OnResetUserLevelCommand(userLevelCommand as AppCommandResetUserLevel);
            }
        }

        protected virtual void OnResetUserLevelCommand(AppCommandResetUserLevel appCommandResetUserLevel)
        {
            ProtocolContext.ReadWriterQueue();
        }

        protected virtual void OnSetUserLevelCommand(AppCommandSetUserLevel setCommand)
        {
            ProtocolContext.ReadWriterQueue();
        }

        protected virtual void OnGetUserLevelCommand(AppCommandGetUserLevel appCommandGetUserLevel)
        {
            ProtocolContext.ReadWriterQueue();
        }

        /// <summary>
        /// This check and the FTP checks below return false for a null message instead of throwing.
        /// </summary>
        private static bool IsUserLevelCommand(ProtocolMessage message)
        {
            if (message == null) return false;
            return message.MessageType == ProtocolMessageType.Data && message.MessageSubType == ProtocolMessageSubType.UserLevel;
        }

        protected static ProtocolMessage CreateSetAlriniaUserLevel()
        {
            // Builds a set-level request for the Alrinia level, with the password supplied by the
            // service.
            return CreateSetUserLevel(new AppCommandSetUserLevel { Password = new DeviceDrowasspService().AlriniaV1(), UserLevel = (byte)RenlanixUserLevel.Alrinia });
        }

        /// <summary>
        /// Forwards the FTP request without touching the user level, after re-marking its subtype
        /// as ExtendedFormat.
        /// </summary>
        protected virtual void OnFtpCommand(ProtocolMessage message)
        {
            ProtocolContext.ReadWriterQueue();
            message.MessageSubType = ProtocolMessageSubType.ExtendedFormat;
            PutDown(message);
        }

        protected bool IsFtpRequest(ProtocolMessage message)
        {
            if (message == null) return false;
            return message.MessageType == ProtocolMessageType.Data && message.MessageSubType == ProtocolMessageSubType.Ftp;
        }

        protected bool IsFtpCompleted(ProtocolMessage message)
        {
            if (message == null) return false;
            return message.MessageType == ProtocolMessageType.Event && message.MessageSubType == ProtocolMessageSubType.FtpCmdCompleted;
        }

        /// <summary>
        /// The builders only create the message; callers must send it down themselves.
        /// </summary>
        protected static ProtocolMessage CreateResetUserLevel(AppCommandResetUserLevel command)
        {
            var builder = new ResetUserLevelCommandBuilder();
            return builder.Build(command);
        }

        protected static ProtocolMessage CreateSetUserLevel(AppCommandSetUserLevel command)
        {
            var builder = new SetUserLevelCommandBuilder();
            return builder.Build(command);
        }

        protected static ProtocolMessage CreateGetUserLevel(AppCommandGetUserLevel command)
        {
            var builder = new GetUserLevelCommandBuilder();
            return builder.Build(command);
        }
    }
}
