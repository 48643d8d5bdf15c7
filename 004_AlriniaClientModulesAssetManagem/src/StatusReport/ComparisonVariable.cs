/*
 * Holds one tagged decimal value with its unit, an allowed range and a step size. All values are
 * set through the constructor and can still be changed afterwards.
 */
using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    [Serializable]
    public class ComparisonVariable
    {
        #region Properties

        public string NameTextId { get; set; }

        public string Unit { get; set; }

        public string Tag { get; set; }

        public decimal Value { get; set; }

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        public decimal Increment { get; set; }

        #endregion

        /// <summary>
        /// The parameters fill properties with different names: name goes to NameTextId, constValue
        /// to Value, and the min, max and step values to MinValue, MaxValue and Increment. Nothing
        /// checks that Value lies within the range.
        /// </summary>
        public ComparisonVariable(string tag, string name, string unit, decimal constValue, decimal constValueMin,
            decimal constValueMax, decimal constValueStep)
        {
            Tag = tag;
            NameTextId = name;
            Unit = unit;
            Value = constValue;
            MinValue = constValueMin;
            MaxValue = constValueMax;
            Increment = constValueStep;
        }

        public override string ToString()
        {
            // Tag P, Value 5 and Unit bar give "P = 5 bar". Value uses decimal's default
            // formatting, so 5.00 keeps its trailing zeros.
            return $"{Tag} = {Value} {Unit}";
        }
    }
}
