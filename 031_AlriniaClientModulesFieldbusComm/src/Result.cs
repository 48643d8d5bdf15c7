/*
 * Collects the outcome of one fieldbus or device operation: request and response bytes, timing,
 * status, an optional data object and any errors. Errors arrive through the AddError overloads,
 * which keep the first one as ErrorException and append each one to ErrorLogs via
 * Logger.WriteError; HasError is true when either is present. Code that waits for completion
 * blocks on FinishedResetEvent, which the IsFinished setter sets or resets, and ReturnWhenFinished
 * records a Timeout error if the wait runs out. ThrowIfError and Return then turn the recorded
 * errors into a thrown FieldbusException, either when forced or when FbusInfo enables exceptions
 * for the source object.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Data;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class Result
    {
        /// <summary>
        /// Result object holding all results and data of executed task
        /// </summary>
        public object DeviceOrFieldbus { get; set; }

        public Func<Result, Task> RequestFunction { get; set; }
        public byte[] RequestData { get; set; }
        /// <summary>
        /// Hyphen-separated hex from BitConverter: bytes 0x01 and 0xAB give "01-AB", and a null or
        /// empty array shows "-".
        /// </summary>
        public string RequestDataString =>
            (RequestData == null || RequestData.Length == 0) ? "-" : BitConverter.ToString(RequestData);

        public DateTime StartTime { get; set; }
        public byte[] ResponseData { get; set; }
        public string ResponseDataString =>
            (ResponseData == null || ResponseData.Length == 0) ? "-" : BitConverter.ToString(ResponseData);

        public object Response { get; set; }
        public uint Status { get; set; }
        public DataObject DataObject { get; set; }
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Not null, if not successfully done
        /// </summary>
        public FieldbusException ErrorException { get; set; }

        /// <summary>
        /// List of all errors or more details in case of errors
        /// </summary>
        public List<LoggerEventArgs> ErrorLogs { get; set; } = new List<LoggerEventArgs>();

       
        /// <summary>
        /// True, if any Error occurred
        /// </summary>
        public bool HasError => ErrorException != null || ErrorLogs.Count > 0;

      

        /// <summary>
        /// Text 'OK' or 'Error'
        /// </summary>
        public string ErrorOrOKText => !HasError ? "OK" : "Error";

        /// <summary>
        /// Empty or 'Error'
        /// </summary>
        public string ErrorOrNoText => !HasError ? "" : "Error";

    

        /// <summary>
        /// Result is still in action
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Canceled by user request
        /// </summary>
        public bool IsCanceled { get; private set; }

        private bool _isFInished;

        /// <summary>
        /// The finished-Event is triggered. Can be waited in code-panel
        /// </summary>
        public bool IsFinished
        {
            get => _isFInished;
            set
            {
                _isFInished = value;
                // True releases every thread blocked in FinishedResetEvent.WaitOne and lets later
                // waits pass at once; false makes later waits block again.
                if (value) FinishedResetEvent.Set();
                else FinishedResetEvent.Reset();
            }
        }

        /// <summary>
        /// Starts unsignaled, so ReturnWhenFinished blocks until IsFinished is set to true or the
        /// timeout elapses.
        /// </summary>
        public ManualResetEvent FinishedResetEvent { get; } = new ManualResetEvent(false);

        public Result(object deviceOrFieldbus)
        {
            DeviceOrFieldbus = deviceOrFieldbus;
        }

        /// <summary>
        /// Sets HasError back to false by dropping both error sources; only this Result's
        /// references to the log entries are removed.
        /// </summary>
        public void ClearErrors()
        {
            ErrorException = null;
            ErrorLogs.Clear();
        }

        /// <summary>
        /// Merges a sub-result into this one. It keeps this result's exception if one exists,
        /// appends all of the other result's logs and takes its response bytes even when they are
        /// null. The return value reflects only the other result's errors.
        /// </summary>
        public bool UpdateBy(Result result)
        {
            if (ErrorException == null) ErrorException = result.ErrorException;
            foreach (var errorEvent in result.ErrorLogs)
            {
                ErrorLogs.Add(errorEvent);
            }

            ResponseData = result.ResponseData;
            return !result.HasError;
        }


        /// <summary>
        /// Unknown identifiers record InvalidParameter and return false. With a value, the object
        /// is marked invalid, receives the value, and its ValueArray becomes the request bytes;
        /// without one, RequestData is left as it is.
        /// </summary>
        public bool SetDataObject(DeviceBase device, string identifier, string value = null)
        {
            DataObject = device.DataDefinition.GetDataObject(identifier);
            if (DataObject == null)
            {
                AddError(ErrorId.InvalidParameter, $"Wrong or undefined dataobject identifier: {identifier}");
                return false;
            }

            if (value != null)
            {
                DataObject.IsValid = false;
                DataObject.Value = value;
                RequestData = DataObject.ValueArray;
            }

            return true;
        }

        public void Cancel(string message = "", [CallerFilePath] string callerPath = "",
           [CallerMemberName] string callerMethod = "")
        {
            IsCanceled = true;
            AddError(ErrorId.Canceled, message);
        }

        /// <summary>
        /// Throws a fieldbus exception if error occurred in last operation.
        /// </summary>
        /// <exception cref="FieldbusException"></exception>
        public void ThrowIfError(bool forceException = false, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            // Without an error this returns silently; otherwise it throws only when forced or when
            // FbusInfo allows exceptions for the source, and in every other case the error stays
            // recorded for callers to inspect.
            if (!HasError) return;
            if (forceException || FbusInfo.IsExceptionEnabled(DeviceOrFieldbus))
            {
                // If the errors exist only as log entries, for example merged by UpdateBy or added
                // to ErrorLogs directly, the first entry supplies the exception's id and message,
                // and the exception points back to this result.
                if (ErrorException == null)
                    ErrorException = new FieldbusException(ErrorLogs[0].ErrorIdentifier, ErrorLogs[0].Message)
                    {
                        Result = this
                    };

                throw ErrorException;
            }
        }

        /// <summary>
        /// If an exception is enabled, this method throws a FieldbusException errors occurred
        /// Returns linked result object
        /// </summary>
        /// <param name="forceException">Force an exception if Error is true</param>
        /// <param name="callerPath"></param>
        /// <param name="callerMethod"></param>
        /// <returns></returns>
        public Result Return(bool forceException = false, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            ThrowIfError(forceException, callerPath, callerMethod);
            return this;
        }

        /// <summary>
        /// Waits the event for finishing the result operation with an optional timeout.
        /// </summary>
        /// <param name="msTimeout">Millisecond timeout (-1= infinitive)</param>
        /// <param name="callerPath"></param>
        /// <param name="callerMethod"></param>
        public Result ReturnWhenFinished(int msTimeout = -1, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            // With -1 the wait is unbounded. A false return means the timeout passed: with
            // msTimeout 500 and no IsFinished = true within 500 ms, a Timeout error naming 500 ms
            // is added. The result is returned either way, so callers must check HasError.
            if (!FinishedResetEvent.WaitOne(msTimeout))
            {
                AddError(ErrorId.Timeout, $"No Response within specified time ({msTimeout} ms)", callerPath, callerMethod);
            }

            return this;
        }

        /// <summary>
        /// Adds an error message to the Result-Object newly created log entry.
        /// </summary>
        public Result AddError(ErrorId errorId, string message, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            // Only the first error becomes ErrorException; later errors only add log entries, so
            // the exception describes the earliest failure.
            if (ErrorException == null)
            {
                ErrorException = new FieldbusException(errorId, message);
            }

            // Each error is also written through Logger.WriteError, and the LoggerEventArgs it
            // returns is kept here.
            ErrorLogs.Add(Logger.WriteError(DeviceOrFieldbus, errorId, message, callerPath, callerMethod));
            return this;
        }

        /// <summary>
        /// Does nothing for a null exception. Otherwise it records two entries, the exception first
        /// and then the given id and message as context, so ErrorException comes from the exception
        /// if none was set yet.
        /// </summary>
        public Result AddIfError(Exception ex, ErrorId errorId, string message, [CallerFilePath] string callerPath = "",
           [CallerMemberName] string callerMethod = "")
        {
            if (ex == null)
            {
                return this;
            }

            AddError(ex, callerPath, callerMethod);
            AddError(errorId, message, callerPath, callerMethod);
            return this;
        }

        /// <summary>
        /// Adds an error from an exception (if not null).
        /// </summary>
        public void AddError(Exception ex, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            if (ex == null)
            {
                return;
            }

            var fbException = GetException(ex);
            if (ErrorException == null)
            {
                ErrorException = fbException;
            }

            ErrorLogs.Add(Logger.WriteError(DeviceOrFieldbus, fbException.Error, fbException.Message, callerPath,
                callerMethod));
        }

        /// <summary>
        /// True only when the source is a DeviceBase; for a fieldbus source or a null source,
        /// device is null.
        /// </summary>
        public bool GetDevice(out DeviceBase device)
        {
            device = null;
            if (DeviceOrFieldbus == null)
            {
                return false;
            }

            device = DeviceOrFieldbus as DeviceBase;
            return device != null;
        }

        /// <summary>
        /// Returns defaultOK if no error occurred, else the error text
        /// </summary>
        public string GetErrString(string defaultOK = "", string defaultErr = "")
        {
            if (!HasError)
            {
                return defaultOK;
            }

            if (string.IsNullOrEmpty(defaultErr))
            {
                defaultErr = "*Error: ";
            }

            // Details are appended only when the error text contains a colon. An empty defaultErr
            // becomes "*Error: " plus the exception message, while a text such as "Failed" is
            // returned unchanged.
            if (defaultErr.Contains(":"))
            {
                if (ErrorException != null)
                {
                    defaultErr += ErrorException.Message;
                }
                else if (ErrorLogs.Count > 0)
                {
                    defaultErr += ErrorLogs[0].ToString();
                }
            }

            return defaultErr;
        }

        /// <summary>
        /// Wraps other exception types in a FieldbusException and ties the exception to this Result
        /// unless it already belongs to a Result.
        /// </summary>
        private FieldbusException GetException(Exception ex)
        {
            if (ex == null)
            {
                return null;
            }

            var fbException = ex as FieldbusException;
            if (fbException == null)
            {
                fbException = new FieldbusException(ex);
            }

            if (fbException.Result == null)
            {
                fbException.Result = this;
            }

            return fbException;
        }

        /// <summary>
        /// Sends the error to the given result when there is one; otherwise it only logs it against
        /// the source object, so callers without a Result still produce a log entry.
        /// </summary>
        public static void AddError(object deviceOrFieldbus, Result result, ErrorId errorId, string message, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            if (result != null)
            {
                result.AddError(errorId, message, callerPath, callerMethod);
                return;
            }
            Logger.WriteError(deviceOrFieldbus, errorId, message, callerPath, callerMethod);
        }

        /// <summary>
        /// Builds a new Result that is already in error, so a failure can be returned in one step.
        /// </summary>
        public static Result ResultError(object device, ErrorId errorId, string message, 
            [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
        {
            var result = new Result(device);
            result.AddError(errorId, message, callerPath, callerMethod);
            return result;
        }

        /// <summary>
        /// With a null exception, AddError does nothing and the returned Result has no error.
        /// </summary>
        public static Result ResultError(object device, Exception ex, [CallerFilePath] string callerPath = "",
            [CallerMemberName] string callerMethod = "")
        {
            var result = new Result(device);
            result.AddError(ex, callerPath, callerMethod);
            return result;
        }
    }
}
