/*
 * Builds and drives a Serilog pipeline behind a lazily created singleton. Init resolves the log
 * folder and configures three rolling files named after the app: a main log for Debug and above,
 * an exception log for Error and above, and a verbose log that holds only Verbose events. One
 * shared level switch gates all three files. Each write method attaches the caller's name, a
 * shortened source path and the line number as properties, and strips separators and line breaks
 * from the text so each entry stays one pipe-delimited line. Suspend closes the pipeline and
 * Resume rebuilds it from the fields that Init saved.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Crypto;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace Alrinia.Client.Modules.Logger.Common.Logic
{
    public class Logger : Utils.Common.Logic.Logger.ILogger
    {
        private static Logger _instance;
        /// <summary>
        /// Created on first access. The private constructor leaves this as the only way to get an
        /// instance.
        /// </summary>
        public static Logger Instance => _instance ?? (_instance = new Logger());

        /// <summary>
        /// Column separator of the file template. ReplaceNotValidChars turns the same character
        /// into a comma inside messages so it cannot split a column.
        /// </summary>
        private char Separator = '|';
        /// <summary>
        /// Round-trip format specifier, which gives ISO 8601 timestamps with fractional seconds and
        /// offset.
        /// </summary>
        private const string TIME_FORMAT = "o";

        /// <summary>
        /// These names are used both in the output template and in the ForContext calls, and they
        /// must match for the values to appear in the file.
        /// </summary>
        private const string CallerNameProp = "CallerName";
        private const string CallerPathProp = "CallerPath";
        private const string CallerLineProp = "CallerLine";

        /// <summary>
        /// Shared by all sinks through MinimumLevel.ControlledBy. UpdateLogLevel changes it in
        /// place.
        /// </summary>
        private LoggingLevelSwitch _loggingLevelSwitch;
        /// <summary>
        /// These fields are saved by Init so that Resume can rebuild the same configuration.
        /// </summary>
        private string _logFilePath;
        private LogLevel _logLevel;
        private long _maxFileSize;
        private int _fileCountLimit;
        private ICryptoManager _cryptoManager;
        private string _appName;

        private Logger()
        {

        }

        public void Init(string logfilePath, LogLevel logLevel, long maxFileSize, int fileCountLimit, ICryptoManager cryptoManager = null, string appName = null)
        {
            if (string.IsNullOrEmpty(logfilePath))
            { 
                // A null or empty path is rejected before any resolution is attempted.
                throw new ArgumentNullException(nameof(logfilePath));
            }

            // The helper rewrites the path through ref and reports failure by returning false,
            // which rejects the call.
            if (!DirectoryHelper.GetAbsolutePath(ref logfilePath))
            {
                throw new ArgumentException(nameof(logfilePath));
            }

            // Stored after resolution, so Resume passes the resolved path back in.
            _logFilePath = logfilePath;
            _logLevel = logLevel;
            _maxFileSize = maxFileSize;
            _fileCountLimit = fileCountLimit;
            _cryptoManager = cryptoManager;
            // Stored as passed, possibly null, so Resume repeats the entry-assembly fallback
            // below.
            _appName = appName;

            // Creates the folder and any missing parent folders; an existing folder is left as it
            // is.
            Directory.CreateDirectory(logfilePath);

            // Spaces are removed from the entry assembly name. With no entry assembly, the name is
            // UnknownApp.
            if (appName == null)
                appName = Assembly.GetEntryAssembly()?.GetName().Name.Replace(" ", "") ?? "UnknownApp";

            // With appName Shop, the three files are Shop.log, ShopExceptions.log and
            // ShopVerbose.log in the same folder.
            var logFileName = Path.Combine(logfilePath, $"{appName}.log");
            var exceptionFileName = Path.Combine(logfilePath, $"{appName}Exceptions.log");
            var verboseFileName = Path.Combine(logfilePath, $"{appName}Verbose.log");

            // Produces timestamp|level|message|thread|caller|path|line followed by a newline. The
            // :lj format renders string values without quotes and structured values as JSON.
            var fileOutputTemplate = new StringBuilder()
                .Append("{Timestamp:").Append(TIME_FORMAT).Append("}").Append(Separator)
                .Append("{CustomLevel}").Append(Separator)
                .Append("{Message:lj}").Append(Separator)
                .Append("{ThreadId}").Append(Separator)
                .Append("{").Append(CallerNameProp).Append("}").Append(Separator)
                .Append("{").Append(CallerPathProp).Append("}").Append(Separator)
                .Append("{").Append(CallerLineProp).Append("}")
                .Append("{NewLine}")
            .ToString();

            // The switch filters events before any sink's own minimum applies, so at Info level no
            // Verbose or Debug event reaches any file.
            _loggingLevelSwitch = new LoggingLevelSwitch(logLevel.Map());

            // Replaces Serilog's global static logger, which every write method below uses. The
            // main file takes Debug and above, so Verbose never reaches it. The exception file
            // takes Error and above and prints only timestamp, level and exception. The sub-logger
            // keeps Verbose events alone for the verbose file. Each file rolls over at maxFileSize
            // and keeps fileCountLimit files.
            Serilog.Log.Logger = new Serilog.LoggerConfiguration()
                .Enrich.WithThreadId()
                .Enrich.With(new CustomLevelEnricher())
                .MinimumLevel.ControlledBy(_loggingLevelSwitch)
                .WriteTo.File(
                    path: logFileName,
                    outputTemplate: fileOutputTemplate,
                    restrictedToMinimumLevel: LogEventLevel.Debug,
                    fileSizeLimitBytes: maxFileSize,
                    rollOnFileSizeLimit: true,
                    retainedFileCountLimit: fileCountLimit)
                .WriteTo.File(
                    path: exceptionFileName,
                    restrictedToMinimumLevel: LogEventLevel.Error,
                    outputTemplate: "{Timestamp:o} | {CustomLevel} | {Exception}{NewLine}",
                    fileSizeLimitBytes: maxFileSize,
                    rollOnFileSizeLimit: true,
                    retainedFileCountLimit: fileCountLimit)
                .WriteTo.Logger(
                    configureLogger: lc => lc
                        .Filter.ByIncludingOnly(evt => evt.Level == LogEventLevel.Verbose)
                        .WriteTo.File(
                            path: verboseFileName,
                            restrictedToMinimumLevel: LogEventLevel.Verbose,
                            outputTemplate: fileOutputTemplate,
                            fileSizeLimitBytes: maxFileSize,
                            rollOnFileSizeLimit: true,
                            retainedFileCountLimit: fileCountLimit))
                .CreateLogger();
        }

        public void UpdateLogLevel(LogLevel logLevel)
        {
            // Only the switch changes; _logLevel keeps the value given to Init, and Resume
            // rebuilds the switch from _logLevel.
            _loggingLevelSwitch.MinimumLevel = logLevel.Map();
        }

        public void Suspend()
        {
            // Serilog swaps in a silent logger after closing, so writes made before Resume go
            // nowhere.
            Serilog.Log.CloseAndFlush();
        }

        public void Resume()
        {
            // Reruns Init with the saved fields, which reopens the files and creates a new level
            // switch.
            Init(_logFilePath, _logLevel, _maxFileSize, _fileCountLimit, _cryptoManager, _appName);
        }

        public void Verbose(string message, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            // The text is cleaned first, then encrypted when Init was given a crypto manager.
            var verboseMessage = ReplaceNotValidChars(message);
            if (_cryptoManager != null)
            {
                verboseMessage = _cryptoManager.EncryptStringAsymmetric(verboseMessage);
            }
            Serilog.Log.ForContext(CallerNameProp, callerMethod)
                .ForContext(CallerPathProp, GetCallerPath(callerPath))
                .ForContext(CallerLineProp, callerLine)
                .Verbose(verboseMessage);
        }

        public void Debug(string message, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            // message is the Serilog template, and property_1 and property_2 fill its first two
            // placeholders in order. For example, "Loaded {Count} in {Ms}" with 3 and 40 becomes
            // Loaded 3 in 40.
            Serilog.Log.ForContext(CallerNameProp, callerMethod)
                .ForContext(CallerPathProp, GetCallerPath(callerPath))
                .ForContext(CallerLineProp, callerLine)
                .Debug(ReplaceNotValidChars(message),property_1, property_2);
        }

        public void Info(string message, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Serilog.Log.ForContext(CallerNameProp, callerMethod)
                .ForContext(CallerPathProp, GetCallerPath(callerPath))
                .ForContext(CallerLineProp, callerLine)
                .Information(ReplaceNotValidChars(message),property_1, property_2);
        }

        public void Warning(string message, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Serilog.Log.ForContext(CallerNameProp, callerMethod)
                .ForContext(CallerPathProp, GetCallerPath(callerPath))
                .ForContext(CallerLineProp, callerLine)
                .Warning(ReplaceNotValidChars(message),property_1, property_2);
        }

        public void Error(Exception exception, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            // Uses the exception's Message as the text and hands over to the overload below, which
            // also walks inner exceptions.
            Error(exception.Message, exception, null, null, callerMethod, callerPath, callerLine);
        }

        public void Error(string message, Exception exception, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            // Writes one Error entry per exception in the chain. For an outer exception with one
            // inner exception, the first entry carries message and the outer exception, and the
            // second carries message plus " - InnerException" with the inner one. A null exception
            // gives a single entry.
            while (true)
            {
                Serilog.Log.ForContext(CallerNameProp, callerMethod)
                    .ForContext(CallerPathProp, GetCallerPath(callerPath))
                    .ForContext(CallerLineProp, callerLine)
                    .Error(exception, ReplaceNotValidChars(message),
                        property_1, property_2);

                if (exception?.InnerException == null)
                    break;

                message += " - InnerException";
                exception = exception.InnerException;
            }
        }

        public void Fatal(Exception exception, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            Fatal(exception.Message, exception, null, null, callerMethod, callerPath, callerLine);
        }

        public void Fatal(string message, Exception exception, object property_1 = null, object property_2 = null, [CallerMemberName] string callerMethod = "", [CallerFilePath] string callerPath = "", [CallerLineNumber] int callerLine = -1)
        {
            // Writes a single entry and does not walk inner exceptions the way Error does.
            Serilog.Log.ForContext(CallerNameProp, callerMethod)
                .ForContext(CallerPathProp, GetCallerPath(callerPath))
                .ForContext(CallerLineProp, callerLine)
                .Fatal(exception, ReplaceNotValidChars(message),
                    property_1, property_2);
        }

        private string ReplaceNotValidChars(string message)
        {
            // The separator becomes a comma and every line-break form becomes " - ", so "a|b\r\nc"
            // turns into "a,b - c". \r\n is replaced before a lone \n or \r, so a Windows line
            // break yields one dash, not two. message must not be null.
            return message.Replace(Separator,',').Replace("\r\n", " - ").Replace("\n\r", " - ").Replace("\n", " - ").Replace("\r", " - ");
        }

        private string GetCallerPath(string fullPath)
        {
            // Keeps the tail starting at the first marker that matches, trying the markers in this
            // order. For C:\src\App\Core\Net\Client.cs the result is \Core\Net\Client.cs. The
            // check index > 0 skips a marker found at position 0.
            var index = fullPath.IndexOf(@"\FX\", StringComparison.OrdinalIgnoreCase);
            if(index > 0)
                return fullPath.Substring(index, fullPath.Length - index);

            index = fullPath.IndexOf(@"\Common\", StringComparison.OrdinalIgnoreCase);
            if(index > 0)
                return fullPath.Substring(index, fullPath.Length - index);

            index = fullPath.IndexOf(@"\Core\", StringComparison.OrdinalIgnoreCase);
            if(index > 0)
                return fullPath.Substring(index, fullPath.Length - index);

            index = fullPath.IndexOf(@"\Mono\", StringComparison.OrdinalIgnoreCase);
            if(index > 0)
                return fullPath.Substring(index, fullPath.Length - index);

            // This marker has no leading backslash, so the kept tail starts with the folder name
            // itself.
            index = fullPath.IndexOf(@"Alrinia\", StringComparison.OrdinalIgnoreCase);
            if(index > 0)
                return fullPath.Substring(index, fullPath.Length - index);

            // When no marker matches, the full path is logged unchanged.
            return fullPath;
        }

        private string GetFullMethodName(string methodName)
        {
            // Frame 2 of the current stack is two calls above this method. That frame's reflected
            // type name, minus the namespace prefix, is appended in parentheses, for example Save
            // (Ui.MainView). With no reflected type, only methodName is returned.
            var builder = new StringBuilder();

            var stackTrace = new System.Diagnostics.StackTrace();
            var parentMethod = stackTrace.GetFrame(2).GetMethod();
            var callerType = parentMethod.ReflectedType;
            if (callerType == null)
                return methodName;

            return builder.Append(methodName).Append(" (").Append(callerType.FullName.Replace("Alrinia.Client.Modules.", "")).Append(")").ToString();
        }
    }
}
