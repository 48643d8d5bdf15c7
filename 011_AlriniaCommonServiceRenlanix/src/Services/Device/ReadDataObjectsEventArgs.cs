/*
 * Event data reporting progress, cancellation, the current data object and an optional error while
 * data objects are read.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using System;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public class ReadDataObjectsEventArgs : EventArgs
    {
        public int CurrentNumber { get; set; }
        public bool Cancelled { get; set; }
        public int TotalNumber { get; set; }
        public DataObject DataObject { get; set; }

        public int BlockNumber { get; set; }
        public string ErrorMessage { get; set; }


        /// <summary>
        /// No separate flag exists; any non-empty ErrorMessage makes this true.
        /// </summary>
        public bool HasError { get { return !string.IsNullOrEmpty(ErrorMessage); } }
    }
}
