/*
 * Holds one timestamped sample: raw value text, status flags, and a cached display text derived
 * via its data object.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using System.Xml.Serialization;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor
{
    public class DataPoint
    {
        private string _uiValueString;

        public DataPoint(DataObjectRenlanix dataObject)
        {
            DataObject = dataObject;
        }

        public DataPoint()
        {
        }

        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Not serialized; only the one-argument constructor sets it, otherwise it stays null.
        /// </summary>
        [XmlIgnore]
        public DataObjectRenlanix DataObject { get; private set; }

        public bool? Status { get; set; }

        public bool IsValidValue { get; set; }

        public byte? DetailedStatus { get; set; }

        public string ValueString { get; set; }

        /// <summary>
        /// Forces recomputation, because the getter keeps an old cached text after ValueString
        /// changes.
        /// </summary>
        public void UpdateUiValueString() => _uiValueString = DataObject.ValueAbstract.GetDisplayValue(ValueString);

        public void Dispose() => DataObject = null;

        public string UiValueString
        {
            get
            {
                // An empty cached text is recomputed on every read; any recompute needs DataObject
                // non-null.
                if (string.IsNullOrEmpty(_uiValueString))
                {
                    _uiValueString = DataObject.ValueAbstract.GetDisplayValue(ValueString);
                }
                return _uiValueString;
            }
        }
    }
}
