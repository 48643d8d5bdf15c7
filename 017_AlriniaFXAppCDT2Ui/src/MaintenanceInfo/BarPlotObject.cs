using System;
using System.Linq;
using System.Windows.Media;
using DevExpress.Xpf.Charts;

namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    /// <summary>
    /// Chart series with one point showing a value as a percentage of its category limit.
    /// </summary>
    public class BarPlotObject : BarSideBySideSeries2D
    {
        private double _currentValue;

        /// <summary>
        /// Limit for the equal category everywhere
        /// </summary>
        protected double CategoryLimit;

        /// <summary>
        /// Gets the value to the defined value
        /// </summary>
        public string ValuePrm { get; }

        /// <summary>
        /// Gets the limit to the defined limit
        /// </summary>
        public string LimitPrm { get; }

        /// <summary>
        /// Gets the category
        /// </summary>
        public MaintenanceCategory Category { get; }

        /// <summary>
        /// The Value in %
        /// </summary>
        public double PercentageValue { get; private set; }

        public BarPlotObject(MaintenanceCategory category, string valuePrm, string limitPrm, string text, SolidColorBrush color)
        {
            Category = category;
            ValuePrm = valuePrm;
            LimitPrm = limitPrm;
            DisplayName = text;
            LabelsVisibility = false;
            ArgumentScaleType = ScaleType.Qualitative;
            ValueScaleType = ScaleType.Numerical;
            // The single point is keyed by the display name and updated in place by
            // UpdatePercentageValue.
            Points.Add(new SeriesPoint(DisplayName, 0));
            CrosshairEnabled = false;
            Label = new SeriesLabel { TextPattern = "{V:n2} %" };
            Brush = color;
        }

        /// <summary>
        /// Recomputes the percentage from the last parsed value and limit and redraws the bar.
        /// </summary>
        protected void UpdatePercentageValue()
        {
            // replace zero by very small value
            double currentValue = Math.Abs(_currentValue) < double.Epsilon ? 0.000001 : _currentValue;

            // the limit against 0 undefined! We cannot divided by 0
            double percentageValue = 0;

            if (Math.Abs(CategoryLimit) > double.Epsilon)
            {
                // E.g. value 50 with limit 200 gives 25; a zero limit leaves 0 %.
                percentageValue = 100 * currentValue / CategoryLimit;
            }

            PercentageValue = percentageValue;

            // SeriesPoint.Value must be a double!
            var seriesPoint = Points.FirstOrDefault();

            if (seriesPoint != null)
            {
                seriesPoint.Value = percentageValue;
            }

            // Toggling off and on forces the label to redraw with the new value.
            LabelsVisibility = false;

            LabelsVisibility = true;

            Animate();
        }

        public void UpdateValue(string value)
        {
            // Unparsable text is ignored and the previous value kept; parsing uses the current
            // culture.
            if (!double.TryParse(value, out var doubleValue))
            {
                return;
            }

            _currentValue = doubleValue;

            UpdatePercentageValue();
        }

        public virtual void UpdateLimit(string limit)
        {
            if (!double.TryParse(limit, out var newCategoryLimit))
            {
                return;
            }

            CategoryLimit = newCategoryLimit;

            UpdatePercentageValue();
        }

        public void SetLabelVisibility(bool showLabel)
        {
            LabelsVisibility = showLabel;
        }
    }
}
