/*
 * Debug tracing for the FTP code, with a level filter. The two-argument WriteLine passes a message
 * on only when its level is at or below DebugLevel. The one-argument form formats the message with
 * a millisecond timestamp and an FTP tag.
 */
using System;
using System.Diagnostics;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    internal static class DEBUG
    {
        public static TraceLevel DebugLevel = TraceLevel.Warning;
        public static bool PrintTimestamp = false;
        public static bool PrintTimeDelta = false;
        public static bool PrintThreadId = false;
        public static void WriteLine(string message)
        {
            // For example, the message "Connecting" becomes a string like "[09:15:02.250] FTP -
            // Connecting", using local time.
            string m = String.Format("[{0:HH:mm:ss.fff}] FTP - {1}", DateTime.Now, message);
        }

        public static void WriteLine(string message, TraceLevel level)
        {
            // TraceLevel runs Off, Error, Warning, Info and Verbose as 0 to 4. With the default
            // Warning, an Error or Warning message passes and an Info or Verbose message is
            // dropped.
            if (level <= DebugLevel)
            {
                WriteLine(message);
            }
        }
    }
}
