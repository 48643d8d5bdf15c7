/*
 * Holds a fixed set of named device values, each filled from raw bytes as text or as an integer
 * and marked valid once written. DeviceValues builds its entries in Init and keeps them both in
 * the ordered Items list and in a dictionary keyed by name. Each named property fetches its entry
 * through Get, which receives the property's own name through CallerMemberName. DeviceType is
 * worked out on each read from IdentCode's number. Clear rebuilds every entry, so all values set
 * earlier are lost.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class DeviceValue
    {
        private string _value;
        private int _number;

        public string Name { get; set; }

        public string Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
                IsValid = true;
            }
        }

        public int Number
        {
            get
            {
                return _number;
            }

            set
            {
                _number = value;
                IsValid = true;
                // Setting Value here keeps the text form in step with the number, so ToString
                // shows it.
                Value = value.ToString();
            }
        }

        public int PrmId { get; set; }

        public bool IsNumber { get; set; }

        public bool IsValid { get; set; }

        public DeviceValue(string name, int prmId, bool isNumber = false)
        {
            Name = name;
            PrmId = prmId;
            IsNumber = isNumber;
            IsValid = false;
        }

        public void Set(byte[] rawData)
        {
            if (IsNumber)
            {
                // Both branches go through the setters, so a completed Set always marks the value
                // valid.
                Number = ValueHelper.ToInt(rawData, 0, 0);
            }
            else
            {
                Value = ValueHelper.ToString(rawData, 0, 0);
            }
        }

        public override string ToString()
        {
            return Name + " = " + Value;
        }
    }

    public class DeviceValues
    {

        /// <summary>
        /// Each property name must equal a name passed to Add in Init, or Get throws
        /// KeyNotFoundException.
        /// </summary>
        public DeviceValue VendorName => Get();
        public DeviceValue IdentCode => Get();
        public DeviceValue DeviceTag => Get();
        public DeviceValue FirmwareVersion => Get();
        public DeviceValue SerialNumber => Get();
        public DeviceValue ProductModel => Get();
        public List<DeviceValue> Items { get; set; } = new List<DeviceValue>();
        public DeviceValue DeviceType
        { 
            get
            {
                // An IdentCode number that is not a defined DeviceType member becomes -1, so the
                // cast still succeeds and the text reads -1.
                var e = (DeviceType)(Enum.IsDefined(typeof(DeviceType),IdentCode.Number) ?  IdentCode.Number : -1);
                // Every read overwrites the DeviceType entry's Value, which also sets its IsValid.
                Get().Value = e.ToString();
                return Get();
            }
        }



        protected DeviceValue Get([CallerMemberName] string propertyName = null)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            return DictItems[propertyName];
        }

        protected Dictionary<string, DeviceValue> DictItems = new Dictionary<string, DeviceValue>();

        public DeviceValues()
        {
            Init();
        }

        private void Init()
        {
            Items.Clear();
            DictItems.Clear();

            Add("IdentCode", 3633, true);
            Add("DeviceType", 0);
            // This getter reads IdentCode, so IdentCode must be added before this line.
            DeviceType.IsValid = true;
            Add("DeviceTag", 1165);
            Add("FirmwareVersion", 1759);
            Add("SerialNumber", 1762);
            Add("ProductModel", 5066, true);
            Add("VendorName", 0);
        }

        protected void Add(string name, int id, bool isNumber = false)
        {
            var value = new DeviceValue(name, id, isNumber);
            Items.Add(value);
            // Dictionary.Add throws on a repeated name, so each name must be unique.
            DictItems.Add(name, value);
        }

        public void Clear()
        {
            Init();
        }

        public override string ToString()
        {
            var st = new StringBuilder();
            foreach(var item in Items)
            {
                st.AppendLine(item.Name + " = " + item.Value);
            }
            return st.ToString();
        }
    }
}
