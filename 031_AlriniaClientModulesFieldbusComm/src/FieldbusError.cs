/*
 * Defines the fieldbus exception and the event arguments that carry it. FieldbusException builds
 * its message from an ErrorId plus optional text, and Throw logs the error, records it as the last
 * exception, then throws it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class FieldbusErrorEventArgs : EventArgs
    {
        public FieldbusException Exception { get; set; }
        public bool HasError => Exception != null;

        public FieldbusErrorEventArgs()
        {
            
        }

        public FieldbusErrorEventArgs(FieldbusException ex)
        {
            Exception = ex;
        }
    }
    public class FieldbusException : Exception
    {
        public ErrorId Error { get; set; }

        public Result Result  { get; set; }
        public static bool EnableException { get; set; } = true;

        public FieldbusException(ErrorId error) : 
            base($"Fieldbus Exception: {error}")
        {
            Error = error;
        }
        
        /// <summary>
        /// For example ErrorId.AdapterNotFound with text "x" yields "Fieldbus Exception:
        /// AdapterNotFound: x".
        /// </summary>
        public FieldbusException(ErrorId error, string message) : 
            base($"Fieldbus Exception: {error}: {message}")
        {
            Error = error;
        }

        /// <summary>
        /// Wrapping an exception without an ErrorId classifies it as InternalError and reuses the
        /// inner message.
        /// </summary>
        public FieldbusException(Exception innerException) : 
            base($"Fieldbus Exception: {ErrorId.InternalError}: {innerException.Message}", innerException)
        {
            Error = ErrorId.InternalError;
        }

        /// <summary>
        /// A null or empty msg drops the ": " separator, leaving just the ErrorId after the prefix.
        /// </summary>
        public FieldbusException(Exception innerException, ErrorId error, string msg = null) : 
            base($"Fieldbus Exception: {error}{(string.IsNullOrEmpty(msg) ? "" : ": " + msg)}", innerException)
        {
            Error = error;
        }

        /// <summary>
        ///   Default exception handler for this area.
        ///   Besides throwing the exception it also does the logging which is not necessarily thrown up to the
        ///   next layer.
        /// </summary>
        /// <param name="logObj"></param>
        /// <param name="callerPath"></param>
        /// <param name="callerMethod"></param>
        public FieldbusException Throw(object logObj, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
        {
            // The inner exception's message is appended after " --> " only in the log line; the
            // thrown Message stays unchanged.
            Logger.WriteError(logObj, Error, Message + (InnerException != null ? " --> " + InnerException.Message : ""), callerPath, callerMethod);
            LastException = this;
            throw this;
        }

        internal static FieldbusException LastException;
    }
}
