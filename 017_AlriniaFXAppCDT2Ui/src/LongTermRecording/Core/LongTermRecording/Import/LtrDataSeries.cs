/*
 * Wraps one recorded data object as a chart series, with UI binding through ViewModelBase change
 * notifications. The constructor fixes the plot type, value range and identifiers from the data
 * object and the LtrConfigFileAction, then fills DataSeriesMetaData. Its name, like Name, is
 * refreshed on every language change of the shared LocalizationService. Points start empty, and
 * the class itself never adds to them.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import
{
    public class LtrDataSeries : ViewModelBase
    {
        private string _name;
        private readonly AlternativeTextType _alternativeTextType;

        public LtrDataSeries(DataObjectRenlanix dataObject, LtrConfigFileAction ltrConfigFileAction,
            DataDefinitionServiceRenlanix definitionService)
        {
            // Subscribing to the singleton's event keeps this instance reachable until Dispose
            // removes the handler, so Dispose must be called when the series is discarded.
            LocalizationService.Instance.LanguageChanged += InstanceOnLanguageChanged;

            DataObject = dataObject;
            _alternativeTextType = TextHelper.GetAlternativeTextType(definitionService.ProductVariant.ProductType);
            Type = ltrConfigFileAction.DoType;
            Id = ltrConfigFileAction.DoId;

            PlotType = PlotTypeHelper.GetPlotType(DataObject.ValueAbstract);
            // MinValue and MaxValue stay 0 unless the plot is numerical and the value is
            // DataObjectValueScaled; a missing UI limit also becomes 0 through GetValueOrDefault.
            if (PlotType == PlotType.Numerical)
            {
                if (DataObject.ValueAbstract is DataObjectValueScaled dataObjectNumeric)
                {
                    MinValue = (double) dataObjectNumeric.UiValueMin.GetValueOrDefault();
                    MaxValue = (double) dataObjectNumeric.UiValueMax.GetValueOrDefault();
                }
            }

            Points = new List<LtrDataPoint>();
            // The metadata must exist before UpdateText runs, because UpdateText writes its Name;
            // Unit is read only once here.
            DataSeriesMetaData = new DataSeriesMetaData
            {
                DataObject = DataObject,
                PlotType = PlotType,
                Unit = Unit
            };
            UpdateText();
        }

        private void InstanceOnLanguageChanged(object sender, EventArgs e)
        {
            UpdateText();
        }

        public void Dispose()
        {
            LocalizationService.Instance.LanguageChanged -= InstanceOnLanguageChanged;
            Points.Clear();
        }

        private void UpdateText()
        {
            Name = LocalizationService.Instance.GetDataObjectText(DataObject.ID, TextType.Name, _alternativeTextType);
            DataSeriesMetaData.Name = Name;
        }

        public DataSeriesMetaData DataSeriesMetaData { get; }
        public ushort Id { get; }
        public ushort Type { get; }

        public string DataObjectId => DataObject.ID;

        public DataObjectRenlanix DataObject { get; }

        public PlotType PlotType { get; }

        /// <summary>
        /// Null whenever the value is not DataObjectValueScaled, since the as-cast then yields null
        /// and the null-conditional access stops there.
        /// </summary>
        public string Unit => ((DataObjectValueNumeric<decimal?>) (DataObject.ValueAbstract as DataObjectValueScaled))?.UnitString;

        public string Name
        {
            get => _name;
            set
            {
                // An equal name raises no notifications; otherwise the dependent display strings
                // are announced too, because they are computed from Name.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
                RaisePropertyChanged(nameof(NameAndUnit));
                RaisePropertyChanged(nameof(NameAndId));
                RaisePropertyChanged(nameof(NameIdRangeUnit));
            }
        }

        public double MinValue { get; }
        public double MaxValue { get; }

        public string NameAndUnit
        {
            get
            {
                // A null or empty unit leaves just the name, e.g. "Speed"; otherwise the result is
                // "Speed [rpm]".
                if (string.IsNullOrEmpty(Unit))
                {
                    return Name;
                }

                return Name + " [" + Unit + "]";
            }
        }

        public string NameAndId => Name + " [" + DataObjectId + "]";

        public string NameIdRangeUnit
        {
            get
            {
                // For a numerical series named "Speed" with id "A1", range 0 to 100 and unit "rpm"
                // this yields "Speed [A1] [0 - 100 rpm]"; other plot types fall back to NameAndId.
                if (PlotType == PlotType.Numerical)
                {
                    return $"{Name} [{DataObjectId}] [{MinValue} - {MaxValue} {Unit}]";
                }

                return NameAndId;
            }
        }

        public string NameRangeUnit
        {
            get
            {
                // Same as NameIdRangeUnit without the id, e.g. "Speed [0 - 100 rpm]";
                // non-numerical series fall back to NameAndUnit.
                if (PlotType == PlotType.Numerical)
                {
                    return $"{Name} [{MinValue} - {MaxValue} {Unit}]";
                }

                return NameAndUnit;
            }
        }

        /// <summary>
        ///     Recorded data points.
        /// </summary>
        public List<LtrDataPoint> Points { get; }
    }
}
