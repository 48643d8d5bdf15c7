/*
 * Debug tracing helpers whose public methods carry Conditional("DEBUG"), so their calls are
 * compiled away in callers built without DEBUG. Caller-info attributes fill in the calling file,
 * member and line, and all three methods pass them to one formatter with a message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Logger
{
    public static class DebugEx
    {

        private const string CONDITION_DEBUG = "DEBUG";

        [Conditional(CONDITION_DEBUG)]
        public static void WriteLineEnterMethod([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMemberName = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            // The call-site line number is filled in by the compiler, so callers never pass these
            // parameters.
            DebugWriteLine(callerFilePath, callerMemberName, callerLineNumber, "Enter method");
        }

        [Conditional(CONDITION_DEBUG)]
        public static void WriteLineExitMethod([CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMemberName = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            DebugWriteLine(callerFilePath, callerMemberName, callerLineNumber, "Exit method");
        }

        [Conditional(CONDITION_DEBUG)]
        public static void WriteLine(string message, [CallerFilePath] string callerFilePath = "", [CallerMemberName] string callerMemberName = "", [CallerLineNumber] int callerLineNumber = 0)
        {
            DebugWriteLine(callerFilePath, callerMemberName, callerLineNumber, message);
        }

        private static void DebugWriteLine(string callerFilePath, string callerMemberName, int callerLineNumber, string message)
        {
            // Task.CurrentId is null outside a task, shown as "NoTask".
            var taskId = Task.CurrentId?.ToString() ?? "NoTask";
            var threadId = Thread.CurrentThread.ManagedThreadId;
            var fileName = System.IO.Path.GetFileNameWithoutExtension(callerFilePath);

            // Produces text like "[14:03:07.512] NoTask/1:Foo.Bar:R42 - Enter method".
            var outMsg = $"[{System.DateTime.Now:HH:mm:ss.fff}] {taskId}/{threadId}:{fileName}.{callerMemberName}:R{callerLineNumber} - {message}";
        }
    }
}
