using System;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Logger
{
    /// <summary>
    /// Logger that library code is handed, so it can report failures without knowing the
    /// application's logging setup.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs an exception together with the place it was logged from.
        /// </summary>
        void Error(Exception exception, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1);
    }
}
