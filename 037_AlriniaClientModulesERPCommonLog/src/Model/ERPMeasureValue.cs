/*
 * Holds one measured value with its name, description and unit, and formats it for display.
 */
using System;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPMeasureValue
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Empty when Value is null or whitespace, so a unit never shows on its own. Value "12.5"
        /// with Unit "bar" gives "12.5 bar".
        /// </summary>
        public string ValueWithUnit
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this.Value))
                {
                    return this.Value + " " + this.Unit;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates instances.
        /// </summary>
        internal ERPMeasureValue(string name, string description, string value, string unit)
        {
            this.Description = description;
            this.Name = name;
            this.Unit = unit;
            this.Value = value;
        }

        public override string ToString()
        {
            return Name + " - " + Description + " = " + ValueWithUnit;
        }
    }
}
