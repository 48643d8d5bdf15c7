using System;
using System.Collections.Generic;
using System.Globalization;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.Models
{
    /// <summary>
    /// Labels of the chart viewer's x axis. A time axis shows the time of day, with the date added
    /// when the recorded range (FirstTimeStamp to LastTimeStamp) spans more than one day; other
    /// axes show the number in the file's x unit. The time stamps and break positions are taken
    /// from the first file built after <see cref="Reset"/>.
    /// </summary>
    public class LabelProviderXAxis : LabelProviderBase
    {
        public LabelProviderXAxis(AxisUnit unit)
        {
            Unit = unit;
            Reset();
        }

        public AxisUnit Unit { get; }

        public DateTime? FirstTimeStamp { get; set; }

        public DateTime? LastTimeStamp { get; set; }

        /// <summary>Time stamps at which the recording has a break.</summary>
        public List<DateTime> BreakValues { get; } = new List<DateTime>();

        /// <summary>True until a file has recorded its time stamps after the last reset.</summary>
        public bool IsReset => FirstTimeStamp == null;

        public void Reset()
        {
            FirstTimeStamp = null;
            LastTimeStamp = null;
            BreakValues.Clear();
        }

        public override string FormatLabel(IComparable dataValue)
        {
            if (dataValue is DateTime dateTime)
            {
                return dateTime.ToString(SpansSeveralDays() ? "g" : "T", CultureInfo.CurrentCulture);
            }

            return Convert.ToDouble(dataValue, CultureInfo.InvariantCulture).ToString("0.##", CultureInfo.CurrentCulture);
        }

        public override string FormatCursorLabel(IComparable dataValue)
        {
            if (dataValue is DateTime dateTime)
            {
                return dateTime.ToString("G", CultureInfo.CurrentCulture);
            }

            var text = FormatLabel(dataValue);
            var unit = Unit.GetUnitLabel();
            return string.IsNullOrEmpty(unit) ? text : text + " " + unit;
        }

        private bool SpansSeveralDays()
        {
            return FirstTimeStamp.HasValue && LastTimeStamp.HasValue
                && (LastTimeStamp.Value - FirstTimeStamp.Value).TotalDays > 1;
        }
    }
}
