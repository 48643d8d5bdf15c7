/*
 * Carries one log message and its severity, Info by default, for messages that firmware updaters
 * push to the user interface.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public class LogEventArgs : EventArgs
    {
        public string Log { get; }

        public MessageType MessageType { get; }

        public LogEventArgs(string log, MessageType messageType = MessageType.Info)
        {
            Log = log;
            MessageType = messageType;
        }
    }
}
