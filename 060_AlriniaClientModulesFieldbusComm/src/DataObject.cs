/*
 * Describes one device data object, such as a parameter or process value: its id, raw bytes, value
 * strings, limits, type, unit, scale factor and any error message. ValueUnitString and ToString
 * build display text from these fields. Copy returns an instance with its own Data array.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class DataObject
    {
        private int _id;
        private string _objectId;

        public int Id
        {
            get => _id;
            set => _id = value;
        }

        public string ObjectId
        {
            get => _objectId;
            set => _objectId = value;
        }


        public byte[] Data { get; set; }

        public int DataCount
        {
            get
            {
                // Returns 0 when no data bytes are set.
                if (Data != null)
                {
                    return Data.Length;
                }

                return 0;
            }
        }

        public bool IsParameter { get; set; }
        public bool IsProcData { get; set; }
        public bool HasValueList { get; set; }

        public string Description { get; set; }

        public string ValueRawString { get; set; }

        public string ValueString { get; set; }

        public string ValueUnitString
        {
            get
            {
                // With ValueString "1.5" and Unit "bar" this gives "1.5 bar"; with no unit it
                // returns ValueString alone.
                if (!string.IsNullOrEmpty(Unit))
                {
                    return ValueString + " " + Unit;
                }

                return ValueString;
            }
        }

        public string ValueMin { get; set; }

        public string ValueMax { get; set; }
        public ushort ElementType { get; set; }
        public string DataType { get; set; }
        public string Unit { get; set; }
        public decimal Scalefactor { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Any non-empty ErrorMessage marks the object as failed.
        /// </summary>
        public bool HasError => !string.IsNullOrEmpty(ErrorMessage);


        public DataObject()
        {
        }

        public DataObject(string objectId)
        {
            ObjectId = objectId;
        }

        public DataObject(string objectId, string value)
        {
            ObjectId = objectId;
            ValueRawString = value;
        }

        public DataObject Copy()
        {
            // Only Data is deep-copied. The other fields are strings or value types, and strings
            // cannot be changed in place.
            var dp = (DataObject) MemberwiseClone();

            if (Data != null)
            {
                dp.Data = new byte[Data.Length];
                Data.CopyTo(dp.Data, 0);
            }

            return dp;
        }

        public override string ToString()
        {
            // Gives, for example, "1.5 bar - (Pressure)". A null Description leaves empty
            // parentheses.
            return ValueUnitString + " - ("+Description+")";
        }
    }
}
