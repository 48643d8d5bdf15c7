/*
 * Static entry points that forward every call to the Logger singleton, so callers never hold an
 * instance. Each method declares the Caller* attributes itself, so the compiler fills in the
 * member, file and line of the code that called Log, not of these wrappers. The wrappers then pass
 * those values to Logger explicitly. Init has to run first: it builds the Serilog pipeline and the
 * level switch that the other calls rely on.
 */
using System;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Logger.Common.Logic
{
    public static class Log
    {
        /// <summary>
        /// The defaults are Info level, 200,000,000-byte files, two retained files per log and no
        /// crypto manager. When appName is null, Logger uses the entry assembly's name with its
        /// spaces removed.
        /// </summary>
        public static void Init(string logfilePath, Utils.Common.Logic.Crypto.ICryptoManager cryptoManager = null, Utils.Common.Logic.Logger.LogLevel logLevel = Utils.Common.Logic.Logger.LogLevel.Info, long maxFileSize = 200000000L, int fileCountLimit = 2, string appName = null)
        {
            Logger.Instance.Init(logfilePath, logLevel, maxFileSize, fileCountLimit, cryptoManager, appName);
        }

        /// <summary>
        /// Changes the level of the running pipeline without rebuilding it. It needs Init first,
        /// because the level switch is created there.
        /// </summary>
        public static void UpdateLogLevel(Utils.Common.Logic.Logger.LogLevel logLevel)
        {
            Logger.Instance.UpdateLogLevel(logLevel);
        }

        /// <summary>
        /// Closes and flushes the files. Resume rebuilds the pipeline from the settings saved by
        /// the last Init.
        /// </summary>
        public static void Suspend()
        {
            Logger.Instance.Suspend();
        }

        public static void Resume()
        {
            Logger.Instance.Resume();
        }

        /// <summary>
        /// Verbose takes no property arguments. When a crypto manager is set, it is the only level
        /// whose text gets encrypted.
        /// </summary>
        public static void Verbose(string message, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Verbose(message, callerMethod, callerPath, callerLine);
        }

        public static void Debug(string message, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Debug(message, property_1, property_2, callerMethod, callerPath, callerLine);
        }

        public static void Info(string message, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Info(message, property_1, property_2, callerMethod, callerPath, callerLine);
        }

        public static void Warning(string message, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Warning(message, property_1, property_2, callerMethod, callerPath, callerLine);
        }

        /// <summary>
        /// exception must not be null: its Message becomes the text, and each inner exception is
        /// written as its own entry.
        /// </summary>
        public static void Error(Exception exception, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Error(exception, callerMethod, callerPath, callerLine);
        }

        public static void Error(string message, Exception exception, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Error(message, exception, property_1, property_2, callerMethod, callerPath, callerLine);
        }

        /// <summary>
        /// An error entry without an exception.
        /// </summary>
        public static void Error(string message, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            // Passes null for the exception and both properties, so Logger's inner-exception loop
            // writes exactly one entry.
            Logger.Instance.Error(message, null, null, null, callerMethod, callerPath, callerLine);
        }

        public static void Fatal(string message, Exception exception, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Fatal(message, exception, property_1, property_2, callerMethod, callerPath, callerLine);
        }

        /// <summary>
        /// exception must not be null, since its Message becomes the log text. Unlike Error, only
        /// one entry is written.
        /// </summary>
        public static void Fatal(Exception exception, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Logger.Instance.Fatal(exception, callerMethod, callerPath, callerLine);
        }
    }
}
