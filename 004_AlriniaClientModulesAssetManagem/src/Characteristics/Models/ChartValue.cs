/*
 * Data points handed to chart views: ChartValue carries a nullable Y value and flags for break and
 * empty points. Two subclasses add an X value that is either a DateTime or a double.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models
{
    public class ChartValue
    {
        public bool IsBreakValue { get; set; }
        public bool IsEmptyValue { get; set; }

        public double? ValueY { get; set; }

        public ChartValue(double? valueY, bool isBreakValue = false, bool isEmptyValue = false)
        {
            // Rejects a point flagged as both break and empty. The properties stay settable, so
            // this rule holds only at construction. The single & evaluates both flags and gives
            // the same result as &&.
            if (isBreakValue & isEmptyValue)
            {
                throw new System.ArgumentException("A ChartValue cannot be both a break value and an empty value.");
            }

            this.IsBreakValue = isBreakValue;
            this.IsEmptyValue = isEmptyValue;

            this.ValueY = valueY;
        }
    }

    public class ChartValueDateTime : ChartValue
    {
        public System.DateTime ValueX { get; set; }

        public ChartValueDateTime(System.DateTime valueX, double? valueY, bool isBreakValue = false, bool isEmptyValue = false)
            :base(valueY, isBreakValue, isEmptyValue)
        {
            ValueX = valueX;
        }
    }

    public class ChartValueDouble : ChartValue
    {
        public double ValueX { get; set; }

        public ChartValueDouble(double valueX, double? valueY, bool isBreakValue = false, bool isEmptyValue = false)
            : base(valueY, isBreakValue, isEmptyValue)
        {
            ValueX = valueX;
        }
    }
}
