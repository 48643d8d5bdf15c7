/*
 * Logger whose constructor sets DEBUG.DebugLevel to Verbose and whose overloads hand text to
 * DEBUG.WriteLine. Every overload taking a timestamp or message type builds a prefixed string and
 * then calls the virtual Log(string), so a subclass overriding that one method receives all of
 * them.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using System;
using System.Diagnostics;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Logger
{
    public class DebugLogger
    {
        public DebugLogger()
        {
            DEBUG.DebugLevel = System.Diagnostics.TraceLevel.Verbose;
        }

        public virtual void Log(string message)
        {
            DEBUG.WriteLine(message);
        }

        /// <summary>
        /// Log("x", someObject) binds here rather than to the params overload, so the object is not
        /// used as a format argument.
        /// </summary>
        public virtual void Log(string message, object tag)
        {
            DEBUG.WriteLine(message);
        }

        public virtual void Log(string format, params object[] args)
        {
            DEBUG.WriteLine(format, args);
        }

        public virtual void Log(string message, DateTime timestamp)
        {
            // The timestamp uses the current culture's default DateTime format.
            var str = String.Format("{0}: {1}", timestamp, message);
            this.Log(str);
        }

        public virtual void Log(string message, MessageType messageType, object tag = default(object))
        {
            var str = String.Format("{0}: {1}", messageType, message);
            this.Log(str);
        }

        public virtual void Log(string message, MessageType messageType, DateTime timestamp, object tag = default(object))
        {
            // Gives "timestamp / type: message".
            var str = String.Format("{0} / {1}: {2}", timestamp, messageType, message);
            this.Log(str);
        }
    }
}
