/*
 * Result of reading one data object: the raw value bytes plus a status byte and a result byte,
 * built either directly from given values or from the data object part of a ResponseInfo.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// 
    /// Response for ResponseReadDataObject.
    /// 
    /// 
    public class ResponseReadDataObject : DataObjectResponse
    {
        /// 
        /// Value
        /// 
        public byte[] Value { get; set; }

        /// 
        /// StatusByte
        /// 
        public byte StatusByte { get; set; }

        /// 
        /// ResultByte
        /// 
        public byte ResultByte { get; set; }

        /// 
        /// Initial constructor
        /// 
        public ResponseReadDataObject()
        {
        }

        /// 
        /// Initial constructor
        /// 
        public ResponseReadDataObject(string identifier, byte[] value = null, byte status = 0, byte result = 0)
        {
            // This overload does not call the ResponseInfo base constructor, so all base header
            // and error fields stay at their defaults.
            Identifier = identifier;
            // Value may be null, which is the default when only an identifier is given.
            Value = value;
            StatusByte = status;
            ResultByte = result;
        }

        /// 
        /// ResponseReadDataObject
        /// 
        public ResponseReadDataObject(ResponseInfo info) : base(info)
        {
            // Without a data object part only the base header fields are filled; Value stays null
            // and both bytes stay 0.
            if (info.dataObject == null) return;
            // The array is shared with info.dataObject, so changing one changes the other.
            Value = info.dataObject.Value;
            // The identifier was already taken over by the DataObjectResponse base constructor;
            // here only value and status bytes are added.
            StatusByte = info.dataObject.StatusByte;
            ResultByte = info.dataObject.ResultByte;
        }
    }
}
