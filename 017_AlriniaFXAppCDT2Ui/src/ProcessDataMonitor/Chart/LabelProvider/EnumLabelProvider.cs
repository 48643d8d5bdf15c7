using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.LabelProvider
{
    /// <summary>
    /// Y-axis labels of an enumeration chart. A point's y value is the position of its entry in the
    /// data object's option list (see EnumSeriesWrapper), so the label at position k is the name
    /// of entry k of the first visible series; positions between entries and beyond the list stay
    /// empty.
    /// </summary>
    public class EnumLabelProvider : LabelProviderBase
    {
        private readonly IList<SeriesPackage> _seriesPackages;
        private readonly AlternativeTextType _alternativeTextType;

        public EnumLabelProvider(IList<SeriesPackage> seriesPackages, AlternativeTextType alternativeTextType)
        {
            _seriesPackages = seriesPackages;
            _alternativeTextType = alternativeTextType;
        }

        public override string FormatLabel(IComparable dataValue)
        {
            var value = Convert.ToDouble(dataValue, CultureInfo.InvariantCulture);
            if (value < 0 || value != Math.Floor(value))
            {
                return string.Empty;
            }

            var index = (int)value;
            var elements = _seriesPackages
                .Where(package => package.RenderableSeries?.IsVisible == true)
                .Select(package => package.DataSource.DataObject.ValueListElements)
                .FirstOrDefault(list => list != null);

            if (elements == null || index >= elements.Count)
            {
                return string.Empty;
            }

            return elements[index].ValueListItem.DisplayName;
        }

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}
