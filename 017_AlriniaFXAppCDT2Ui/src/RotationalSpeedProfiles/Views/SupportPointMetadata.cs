/*
 * Per-point chart metadata holding a display name, units, allowed X and Y ranges and segment
 * deltas. Everything except Name and IsSelected is fixed at construction. Name stays settable so
 * callers can relabel a point, as the end positions are.
 */
using SciChart.Charting.Model.DataSeries;
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views
{
    public class SupportPointMetadata : IPointMetadata, INotifyPropertyChanged
    {
        #region Implementation of IPointMetadata

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected { get; set; }

        #endregion
        public string Name { get; set; }

        public string YUnit { get; }
        public string XUnit { get; }

        public decimal YMin { get; }
        public decimal YMax { get; }

        public decimal XMin { get; }
        public decimal XMax { get; }

        public decimal? DeltaX { get; }
        public decimal? DeltaY { get; }

        /// <summary>
        /// Omitted arguments give empty units, zero ranges and null deltas.
        /// </summary>
        public SupportPointMetadata(string name, string xUnit = "", string yUnit = "", decimal xMin = 0, decimal xMax = 0, decimal yMin = 0, decimal yMax = 0, decimal? deltaX = null, decimal? deltaY = null)
        {
            Name = name;
            XUnit = xUnit;
            YUnit = yUnit;
            XMin = xMin;
            XMax = xMax;
            YMin = yMin;
            YMax = yMax;
            DeltaX = deltaX;
            DeltaY = deltaY;
        }

    }
}
