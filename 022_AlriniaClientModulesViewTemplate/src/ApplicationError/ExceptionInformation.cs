using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError.Schema;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.ApplicationError
{
    /// <summary>
    /// What is known about an exception at the moment it is caught: the exception chain, where it was
    /// thrown (class, function, file, line) and the thread and process it happened in.
    /// </summary>
    public class ExceptionInformation
    {
        public ExceptionInformation(Exception exception)
        {
            Exception = exception ?? throw new ArgumentNullException(nameof(exception));
            DateTime = DateTime.Now;
            ThreadId = Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture);
            AppDomainName = AppDomain.CurrentDomain.FriendlyName;
            StartupLocation = AppContext.BaseDirectory;
            CurrentCulture = CultureInfo.CurrentCulture.Name;
            try
            {
                ProcessRamUsage = (Process.GetCurrentProcess().WorkingSet64 / (1024 * 1024)).ToString(CultureInfo.InvariantCulture) + " MB";
            }
            catch (Exception)
            {
                ProcessRamUsage = string.Empty;
            }
        }

        public Exception Exception { get; }

        public DateTime DateTime { get; }

        public string ThreadId { get; }

        public string AppDomainName { get; }

        public string StartupLocation { get; }

        public string CurrentCulture { get; }

        public string ProcessRamUsage { get; }

        /// <summary>
        /// The exception chain as report entries, inner exceptions nested; with withLocation the throwing
        /// class, function, file, line and IL offset are filled from the first stack frame.
        /// </summary>
        public ExceptionType ToExceptionType(bool withLocation)
        {
            return ToExceptionType(Exception, withLocation);
        }

        private static ExceptionType ToExceptionType(Exception exception, bool withLocation)
        {
            if (exception == null)
            {
                return null;
            }

            var result = new ExceptionType
            {
                Type = exception.GetType().FullName,
                Message = exception.Message,
                StackTrace = exception.StackTrace,
                InnerException = ToExceptionType(exception.InnerException, withLocation)
            };

            if (withLocation)
            {
                var frame = new StackTrace(exception, true).GetFrame(0);
                var method = frame?.GetMethod();
                if (method != null)
                {
                    result.Class = method.DeclaringType?.FullName;
                    result.Function = method.Name;
                    result.FileName = frame.GetFileName();
                    result.LineNumber = frame.GetFileLineNumber().ToString(CultureInfo.InvariantCulture);
                    result.ILOffset = frame.GetILOffset().ToString(CultureInfo.InvariantCulture);
                }
            }

            return result;
        }

        public override string ToString()
        {
            return Exception.ToString();
        }
    }
}
