/*
 * Holds one request and response exchange with a device: raw request and response bytes, their
 * times, an error or warning code with a message, and the decoded response values. Each instance
 * built through Init gets a process-wide increasing Id from a static counter guarded by a lock.
 * Byte arrays passed to constructors are copied by CloneBytes, so later changes to the caller's
 * array do not reach the stored data. Codes below 100 count as errors and codes of 100 or more as
 * warnings, and AddError and SetError merge messages differently. The static GetString turns a
 * slice of bytes into text through a converter looked up by DataType, padding short input with
 * zero bytes.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using DataType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;
using System;
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ServiceProtocol : IServiceProtocol
    {
        #region Fields

        /// <summary>
        /// Shared by all instances and only changed under _idLock in Init, so the first instance
        /// built gets Id 1, the next 2, and so on.
        /// </summary>
        private static long _lastId = 0;

        private static object _idLock = new object();

        private string _description;

        private long _telegramIdOffset = 0x10000000;

        private ServiceError _error;

        private DataObjectRenlanix _dataObject;

        #endregion Fields

        #region Properties

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public long Id { get; private set; }

        public string ServiceFunctionCall { get; set; }

        public IIoService IoService { get; set; }

        public DataObjectRenlanix DataObject
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        public int DataObjectId { get; set; }

        public DataObjectType DataObjectType { get; set; }

        public ServiceError Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// True, wenn Serivce-Request erzeugt wurde ohne Anfrage von einer UI-Komponente
        /// (d.h. kein Benutzer-interagiertes Ereignis)
        /// </summary>
        public bool IsUnrequested { get; set; }

        /// <summary>
        /// The setter stores the array as given, unlike the constructors, which copy it.
        /// </summary>
        public byte[] RequestData { get; set; }

        public DateTime RequestTime { get; set; }

        public int RequestWriteDelay { get; set; }

        public byte[] ResponseData { get; set; }

        public string ResponseMessage { get; set; }

        public int ResponseReadDelay { get; set; }

        public int ResponseReadTimeout { get; set; }

        public byte? ResponseStatus { get; set; }

        public DateTime ResponseTime { get; set; }

        /// <summary>
        /// Value as string, if only one value is returned.
        /// </summary>
        public string ResponseValue { get; set; }

        /// <summary>
        /// Value as string, if multiple values are returned.
        /// </summary>
        public List<string> ResponseValues { get; set; }

        public DataTypeRenlanix DataTypeRenlanix { get; set; }

        public Exception InnerException { get; set; }

        public bool HasProtocolEventNotHandled { get; set; }

        public int InputDataCounter { get; set; }

        public bool IsInputDataOverflow { get; set; }

        public System.Collections.Generic.ICollection<string> Messages { get; set; }

        public byte ResponseResult { get; set; }

        public Protocol.ServiceModel.AppResponse ResponseObject { get; set; }

        public string ProtocolVersion
        {
            get
            {
                // Null whenever no IoService is assigned.
                return IoService != null ? IoService.ProtocolVersion : null;
            }
        }

        /// <summary>
        /// Warnings are ErrorCodes larger or equal 100.
        /// </summary>
        public ServiceError Warning
        {
            get
            {
                // Returns NoError unless HasWarning holds, so a real error such as code 5 never
                // shows up here.
                if (!HasWarning)
                {
                    return ServiceError.NoError;
                }
                return Error;
            }
        }

        /// <summary>
        /// Warnings are ErrorCodes larger or equal 100.
        /// </summary>
        public bool HasWarning
        {
            get
            {
                // Example: a code of 120 makes HasWarning true, HasError false and
                // HasErrorOrWarning true.
                return (Error != ServiceError.NoError) && ((int)Error >= 100);
            }
        }

        /// <summary>
        /// Errors are codes larger 0 and smaller 100.
        /// </summary>
        public bool HasError
        {
            get
            {
                // Any code other than NoError that is below 100 counts as an error.
                return (Error != ServiceError.NoError) && ((int)Error < 100);
            }
        }

        public bool HasErrorOrWarning
        {
            get
            {
                return Error != ServiceError.NoError;
            }
        }

        public string RequestDataString
        {
            get
            {
                if (RequestData != null)
                {
                    return BitConverter.ToString(RequestData);
                }

                return "--";
            }
        }

        public string RequestTimeString
        {
            get
            {
                // Depends on RequestData, not RequestTime, so a time set without request bytes
                // still shows the placeholder.
                if (RequestData != null)
                {
                    return RequestTime.ToString("HH:mm:ss,fff");
                }

                return "--:--:--.---";
            }
        }

        public int RequestDataLength
        {
            get
            {
                if (RequestData == null)
                {
                    return 0;
                }

                return RequestData.Length;
            }
        }

        public int ResponseDataLength
        {
            get
            {
                if (ResponseData == null)
                {
                    return 0;
                }

                return ResponseData.Length;
            }
        }

        public string ResponseDataString
        {
            get
            {
                if (ResponseData != null)
                {
                    return BitConverter.ToString(ResponseData);
                }

                return "--";
            }
        }

        public string ResponseTimeString
        {
            get
            {
                // Like RequestTimeString, this depends on ResponseData being present, not on
                // ResponseTime.
                if (ResponseData != null)
                {
                    return ResponseTime.ToString("HH:mm:ss,fff");
                }

                return "--:--:--.---";
            }
        }

        public bool HasDataObject
        {
            get { return DataObject != null; }
        }

        public bool HasDataObjectDefined
        {
            // True either with an attached object, or with a positive id together with a type
            // other than None.
            get { return ((DataObject != null) || ((DataObjectId > 0) && (DataObjectType != DataObjectType.None))); }
        }

        public bool HasRequest
        {
            get { return RequestData != null; }
        }

        public bool HasResponse
        {
            // Needs at least 7 bytes, so a 5-byte response gives HasResponse false even though
            // ResponseDataLength reports 5 and ResponseDataString shows the bytes.
            get { return ResponseData != null && ResponseData.Length >= 7; }
        }

        public object ProtobufMessage { get; set; }

        public bool DisableExceptionAnnounced { get; set; }

        #endregion Properties

        #region Methods

        #region Init, Constructors

        public ServiceProtocol()
        {
            Init(null);
        }

        public ServiceProtocol(RawData rdata)
        {
            // A null RawData leaves the instance with no request data, just like the parameterless
            // constructor.
            if (rdata != null)
            {
                Init(rdata.Data);
            }
            else
            {
                Init(null);
            }
        }

        public ServiceProtocol(byte[] data)
        {
            Init(data);
        }

        public ServiceProtocol(Protocol.ServiceModel.AppResponse appResponse)
        {
            if (appResponse != null)
            {
                // Links the response back to this instance before Init runs, and ResponseObject is
                // assigned after Init.
                appResponse.ServiceProtocol = this;
            }
            Init(null);
            ResponseObject = appResponse;
        }

        /// <summary>
        /// Does not call Init, so Id stays 0 and ResponseReadTimeout stays 0 instead of -1. Only
        /// bytes, times and ErrorMessage are taken over, and Error keeps its default.
        /// </summary>
        public ServiceProtocol(IServiceProtocol protocol)
        {
            RequestData = CloneBytes(protocol.RequestData);
            ResponseData = CloneBytes(protocol.ResponseData);
            RequestTime = protocol.RequestTime;
            ResponseTime = protocol.ResponseTime;
            ErrorMessage = protocol.ErrorMessage;
        }

        private void Init(byte[] data)
        {
            // The lock makes the increment and the read one step, so two instances built on
            // different threads cannot receive the same Id.
            lock (_idLock)
            {
                _lastId++;
                Id = _lastId;
            }

            // Every instance built through Init starts with a read timeout of -1.
            ResponseReadTimeout = -1;
            // An empty array comes back from CloneBytes as null, so HasRequest is false for it.
            RequestData = CloneBytes(data);
        }

        #endregion Init, Constructors

        #region Error-Methoden

        /// <summary>
        /// Errors are codes larger 0 and smaller 100.
        /// Only if there is no error already.
        /// (Any already existing error take precedence).
        /// </summary>
        public void AddError(ServiceError error, string errorMessage)
        {
            string oldMessage = ErrorMessage;
            // The separator is always added, even with no earlier message, so a first AddError
            // with "b" yields "b #!# ".
            ErrorMessage = errorMessage + " #!# " + oldMessage;
            // The first error code wins: with Error already X and message "a", AddError(Y, "b")
            // leaves Error X and the message "b #!# a".
            if (Error == ServiceError.NoError)
            {
                Error = error;
            }
        }

        /// <summary>
        /// New error description is placed in front of existing one.
        /// </summary>
        public void SetError(ServiceError error, string errorMessage)
        {
            string oldMessage = ErrorMessage;
            ErrorMessage = errorMessage;
            if (!string.IsNullOrEmpty(oldMessage))
            {
                // Example: old message "a" and new "b" give "b //--> a". The code below is always
                // replaced, unlike in AddError.
                ErrorMessage = ErrorMessage + " //--> " + oldMessage;
            }
            Error = error;
        }

        /// <summary>
        /// Error is set according to empty errorMessage or not.
        /// </summary>
        public void SetError(string errorMessage)
        {
            ErrorMessage = errorMessage;
            // An empty or null message clears the error. Any other message sets UnknownError,
            // whatever was set before.
            Error = string.IsNullOrEmpty(errorMessage) ? ServiceError.NoError : ServiceError.UnknownError;
        }

        /// <summary>
        /// Clears error.
        /// </summary>
        public void ClearError()
        {
            ErrorMessage = null;
            Error = ServiceError.NoError;
        }

        /// <summary>
        /// Splits the ResponseValue into a list of trimmed values.
        /// </summary>
        public List<string> GetResponseValues()
        {
            var responseValues = new List<string>();
            if (!string.IsNullOrEmpty(ResponseValue))
            {
                // Empty entries are kept, so "a | |b" yields "a", "" and "b". This neither reads
                // nor sets the ResponseValues property.
                string[] responseValuesFound = ResponseValue.Split('|');
                foreach (string t in responseValuesFound)
                {
                    responseValues.Add(t.Trim());
                }
            }

            return responseValues;
        }

        #endregion Error-Methoden

        #region Data conversation

        /// <summary>
        /// Klont Datenbytes, damit danach nicht das Original von außen manipuliert werden kann.
        /// </summary>
        public static byte[] CloneBytes(byte[] data, int offset = 0, int length = 0)
        {
            if (data == null)
            {
                return null;
            }

            // A length of 0 means "to the end": with 10 bytes and offset 4, 6 bytes are copied.
            if (length == 0)
            {
                length = data.Length - offset;
            }

            // Nothing is left to copy, for example offset 10 on 10 bytes, or an empty array with
            // offset 0, so null is returned instead of an empty array.
            if (length < 1)
            {
                return null;
            }

            // A length past the end is cut back: offset 4 and length 20 on 10 bytes copies 6.
            if (length > (data.Length - offset))
            {
                length = data.Length - offset;
            }

            var newData = new byte[length];
            Array.Copy(data, offset, newData, 0, length);
            return newData;
        }

        /// <summary>
        /// Returns the string of bytes.
        /// </summary>
        public string ToString(byte[] data)
        {
            if (data != null)
            {
                // Same hex-with-dashes format as RequestDataString and ResponseDataString, for
                // example "0A-FF".
                return BitConverter.ToString(data);
            }
            else
            {
                return "--";
            }
        }

        public static UInt16 GetU16(byte[] data, int offset = 0)
        {
            // Little-endian: bytes 0x34, 0x12 give 0x1234. Two bytes must exist from offset on.
            return (UInt16)(data[offset] + (data[offset + 1] << 8));
        }

        public static string GetString(DataType dataType, byte[] valueBytes, out string msg, int offset = 0, int len = 0)
        {
            // The extension supplies both the converter and the size the protocol uses for this
            // type. When none is registered, only an explicit len lets conversion go on.
            DataTypeExtension dataTypeExtension = DataTypeExtensionsRepository.GetExtension(dataType);

            var expLen = (dataTypeExtension != null) ? dataTypeExtension.ProtocolSize : 0;

            msg = null;
            if (valueBytes == null)
            {
                // A null array gives an empty string, and msg stays null.
                return "";
            }

            if ((len <= 0) && (dataTypeExtension == null))
            {   //-------------------------------------------------------------
                // nur bei unbekannten Typen ohne abn.Länge Abbruch
                // sonst mit ExpectedLength gültigen Converter suchen
                return "";
            }
            //-----------------------------------------------------------------
            if (len <= 0)
            {
                // With no explicit length, the type's protocol size is used.
                len = (int)expLen;
            }
            //-----------------------------------------------------------------
            if (len <= 0)
            {
                // Reached when the extension reports a size of 0 or less.
                return "";
            }

            if (offset < 0) { offset = 0; }
            if (valueBytes.Length < (offset + len))
            {
                // Not an exception: the slice is shortened to the bytes that are there, and the
                // caller learns this through msg.
                msg = "value byte array not long enough (is corrected)";
                len = valueBytes.Length - offset;
            }

            //----------------------------------------------------------------------
            // ggf. für Byte und UShort 4 Bytes Länge umrechnen
            // damit Konvertierung erfolgen kann
            int addLen = 0;
            if ((dataType == DataType.Byte) || (dataType == DataType.UShort))
            {
                if (len <= 2)
                {
                    // Byte and UShort slices of up to 2 bytes are widened to 4. Example: a UShort
                    // with len 2 gets addLen 2, so newLen is 4.
                    addLen = (4 - len);
                }
            }
            //----------------------------------------------------------------------

            int newLen = len + addLen;
            // Makes sure the converter always gets at least ProtocolSize bytes. Example: expLen 4
            // and len 1 give 4 bytes, the value byte first, then 3 zero bytes.
            if (newLen < expLen) { newLen = (int)expLen; }
            var newValueBytes = new byte[newLen];
            // Copies to the start of the new array, so any padding is trailing zero bytes.
            Array.Copy(valueBytes, offset, newValueBytes, 0, len);
            //-----------------------------------------------------------------
            if (dataTypeExtension == null)
            {
                // An unknown type with an explicit length still yields text: the bytes in hex,
                // marked with "?: ".
                return "?: " + BitConverter.ToString(newValueBytes);
            }
            //-----------------------------------------------------------------

            string value = dataTypeExtension.ConvertToString(newValueBytes);

            return value;
        }

        public static string GetString(DataType dataType, byte[] valueBytes, int offset = 0, int len = 0)
        {
            string msg;
            // Same conversion as the overload above; any message about a too-short array is
            // dropped.
            return GetString(dataType, valueBytes, out msg, offset, len);
        }

        #endregion Data conversation

        #endregion Methods
    }
}
