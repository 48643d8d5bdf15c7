/*
 * Event data for one data object value: its text id, object type, numeric data type and raw value
 * bytes.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Protocol
{
    public class DataObjectEventArgs : EventArgs
    {
        public string Id { get; set; }
        public Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObjectType { get; set; }
        public int DataType { get; set; }
        public byte[] Value { get; set; }
    }
}
