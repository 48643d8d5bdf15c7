/*
 * Declares a base message type for the Hart monitor that derives from AlriniaMessage, plus an
 * internal sample message carrying one read-only boolean State.
 */
#region Using Directives

using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main.Messaging
{
    public class Message : AlriniaMessage
    {
    }

    internal class MessageExample : Message
    {
        // Args
        public bool State { get; }

        public MessageExample(bool state)
        {
            State = state;
        }
    }
}
