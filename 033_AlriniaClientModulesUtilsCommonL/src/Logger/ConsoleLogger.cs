using System;
using System.Globalization;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Logger
{
    /// <summary>
    /// This class provides a convenient way to write messages with certain message types to the console.
    /// </summary>
    public class ConsoleLogger
    {
        private readonly ConsoleColor _defaultForegroundColor;
        private readonly bool _writeLines;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleLogger" /> class.
        /// </summary>
        public ConsoleLogger()
        {
            _defaultForegroundColor = Console.ForegroundColor;
        }

        /// <summary>
        /// Called with no arguments, the parameterless constructor is chosen, and output goes
        /// without a newline.
        /// </summary>
        public ConsoleLogger(bool writeLines = false)
        {
            _defaultForegroundColor = Console.ForegroundColor;
            _writeLines = writeLines;
        }

        /// <summary>
        /// Logs message to the console.
        /// </summary>
        /// <param name="message">        The message. </param>
        public void Log(string message)
        {
            // Messages are written without a newline unless writeLines was set, so callers must
            // add their own line breaks.
            if (_writeLines)
            {
                Console.WriteLine(message);
            }
            else
            {
                Console.Write(message);
            }
        }

        /// <summary>
        /// Logs message along with timestamp to the console.
        /// </summary>
        /// <param name="message">   The message. </param>
        /// <param name="timestamp"> The timestamp. </param>
        public void Log(string message, DateTime timestamp)
        {
            // Invariant culture keeps the timestamp format the same on every machine, e.g.
            // "01/31/2024 13:05:00".
            var output = timestamp.ToString(CultureInfo.InvariantCulture) + ": " + message;

            Log(output);
        }

        /// <summary>
        /// Logs message to the console using given message type.
        /// </summary>
        /// <param name="message">     The message. </param>
        /// <param name="messageType"> Type of the message. </param>
        public void Log(string message, MessageType messageType)
        {
            SetForegroundColor(messageType);

            // The colour is console-wide, so output from other threads in between is coloured too.
            Log(message);

            // If Log throws, the colour is not reset.
            ResetForegroundColor();
        }

        /// <summary>
        /// Logs message along with timestamp to the console using given message type.
        /// </summary>
        /// <param name="message">     The message. </param>
        /// <param name="messageType"> Type of the message. </param>
        /// <param name="timestamp">   The timestamp. </param>
        public void Log(string message, MessageType messageType, DateTime timestamp)
        {
            SetForegroundColor(messageType);

            Log(message, timestamp);

            ResetForegroundColor();
        }

        /// <summary>
        /// Gets the console color from message type.
        /// </summary>
        /// <param name="messageType"> Type of the message. </param>
        /// <returns> </returns>
        private ConsoleColor GetColor(MessageType messageType)
        {
            // Only Info, Warning and Error have colours; any other value throws before anything is
            // written.
            switch (messageType)
            {
                case MessageType.Info:
                    return ConsoleColor.DarkGreen;
                case MessageType.Warning:
                    return ConsoleColor.DarkYellow;
                case MessageType.Error:
                    return ConsoleColor.DarkRed;
                default:
                    throw new ArgumentOutOfRangeException("messageType");
            }
        }

        /// <summary>
        /// Sets the console foreground color from message type.
        /// </summary>
        /// <param name="messageType"> Type of the message. </param>
        private void SetForegroundColor(MessageType messageType)
        {
            Console.ForegroundColor = GetColor(messageType);
        }

        /// <summary>
        /// Resets console foreground color to default.
        /// </summary>
        private void ResetForegroundColor()
        {
            Console.ForegroundColor = _defaultForegroundColor;
        }
    }
}
