/*
 * Holds the outcome of one communication exchange: a response id, a result byte, error and warning
 * codes, an exception and a message. HasError is true when any of the three error signals is set,
 * and HasWarning when WarningId is not Success. The info constructor fills the fields from a
 * ResponseInfo. The two UpdateIfError overloads copy a failing response's error state into another
 * response, and ToString renders the object as JSON.
 */
using CommunicationError = Alrinia.Client.Modules.Utils.Common.Logic.Communication.CommunicationError;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    using System;
    using Newtonsoft.Json;
    using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

    /// 
    /// Автоматизація: автоматизоване виконання команд. Базовий клас для отриманих повідомлень.
    /// 
    public class Response:IResponse
    {
        /// 
        /// Response Id value
        /// 
        public uint ResponseId { get; set; }

        /// 
        /// Result value
        /// 
        public byte Result { get; set; }

        /// 
        /// IsPending
        /// 
        public bool IsPending { get; set; }

        /// 
        /// Gets or sets Error
        /// 
        public Exception Error { get; set; }
       
        /// 
        /// Gets or sets ErrorId
        /// 
        public CommunicationError ErrorId { get; set; }

        /// 
        /// Gets or sets WarningId
        /// 
        public CommunicationError WarningId { get; set; }

        /// 
        /// Gets or sets ErrorMessage
        /// 
        public string ErrorMessage { get; set; }
        
        /// 
        /// Exists there any Errors?
        /// 
        public virtual bool HasError => Error != null || ErrorId != CommunicationError.Success ||
            !string.IsNullOrEmpty(ErrorMessage);

        /// 
        /// Exists there any Warnings?
        /// 
        public bool HasWarning => WarningId != CommunicationError.Success;

        /// 
        /// Initial constructor
        /// 
        public Response()
        {            
        }

        /// 
        /// Constructor
        /// 
        public Response(ResponseInfo info)
        {
            // Error stays null here, so for a response built this way HasError depends on ErrorId
            // and ErrorMessage alone.
            ResponseId = info.ResponseId;
            WarningId = info.WarningId;
            ErrorId = info.ErrorId;
            ErrorMessage = info.ErrorMessage;
            Result = info.Result;
        }

        /// 
        /// UpdateIfError
        /// 
        public bool UpdateIfError(Response response, Response respToUpdate)
        {
            // Copies ErrorId, Error, ErrorMessage and Result to the target.
            if (!response.HasError) return false;

            // This overload changes only its two arguments, not the instance it is called on; the
            // target's ResponseId and WarningId are left as they were.
            respToUpdate.ErrorId = response.ErrorId;
            respToUpdate.Error = response.Error;
            respToUpdate.ErrorMessage = response.ErrorMessage;
            respToUpdate.Result = response.Result;
            return true;
        }

        /// 
        /// UpdateIfError
        /// 
        public bool UpdateIfError(Response srcResponse)
        {
            // For example, a source whose only error signal is a non-empty ErrorMessage still
            // counts as failed, so its Success ErrorId and its Result both overwrite this
            // instance.
            if (!srcResponse.HasError) return false;

            ErrorId = srcResponse.ErrorId;
            Error = srcResponse.Error;
            ErrorMessage = srcResponse.ErrorMessage;
            Result = srcResponse.Result;
            return true;
        }

        public override string ToString()
        {
            // SerializeObject works on the runtime type, so subclass properties and the computed
            // HasError and HasWarning flags are written too, while members marked JsonIgnore are
            // left out.
            return JsonConvert.SerializeObject(this);
        }
    }
}
