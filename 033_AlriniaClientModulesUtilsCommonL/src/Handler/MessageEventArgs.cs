/*
 * Event arguments carrying an optional text message that is fixed at construction; leaving it out
 * makes Message null.
 */
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Handler
{
    public class MessageEventArgs : EventArgs
    {
        private readonly string _message;

        public MessageEventArgs(string msg = null)
        {
            _message = msg;
        }

        public string Message { get { return _message; } }
    }
}
