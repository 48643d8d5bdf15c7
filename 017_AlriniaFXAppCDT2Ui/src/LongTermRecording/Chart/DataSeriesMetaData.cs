using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    /// <summary>
    /// What all points of one series share: the data object they were recorded from (null for a
    /// derived series), how they are plotted, their unit and the series name. The name follows the
    /// language, so a change is announced.
    /// </summary>
    public class DataSeriesMetaData : ObservableObject
    {
        private string _name;

        public string Name
        {
            get => _name;
            set => Set(nameof(Name), ref _name, value);
        }

        public DataObjectRenlanix DataObject { get; set; }

        public PlotType PlotType { get; set; }

        public string Unit { get; set; }
    }
}
