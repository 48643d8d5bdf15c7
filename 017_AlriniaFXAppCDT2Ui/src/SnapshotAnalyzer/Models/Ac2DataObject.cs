/*
 * Wraps an LtrDataObject and forwards its type, id, unit, limits, plot type and identifier, adding
 * a localized name and a bindable Added flag. The name is fetched in the constructor from the
 * localization service as software text of the given alternative text type. The display strings
 * depend on PlotType: numerical items show their min–max range and unit, while other items show
 * only the name with the unit or with the identifier. These strings are computed properties, so
 * only Name and Added raise change events.
 */
using System;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using GalaSoft.MvvmLight;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models
{
    public class Ac2DataObject : ViewModelBase, IDataObject
    {
        private readonly AlternativeTextType _alternativeTextType;
        private string _name;
        private bool _added;
        public DataObjectType DataObjectType => DataElement.DataObjectType;
        public ushort DataObjectId => DataElement.DataObjectId;

        public LtrDataObject DataElement { get; }

        public string Name
        {
            get => _name;
            set
            {
                if (value == _name) return;
                _name = value;
                RaisePropertyChanged();
            }
        }

        public string Comment => null;
        public string Unit => DataElement.Unit;

        /// <summary>
        /// For a numerical plot, Name "Speed", limits "0" and "100" and unit "rpm" give "Speed [0 -
        /// 100 rpm]". Any other plot type falls back to NameAndUnit.
        /// </summary>
        public string NameRangeUnit => PlotType == LongTermRecording.Core.PlotType.Numerical
            ? Name + " [" + MinValueString + " - " + MaxValueString + " " + Unit + "]"
            : NameAndUnit;

        /// <summary>
        /// A null or empty unit drops the brackets, so the result is "Speed" rather than "Speed
        /// []".
        /// </summary>
        public string NameAndUnit => string.IsNullOrEmpty(Unit)
            ? Name
            : Name + " [" + Unit + "]";

        public string NameAndId => Name +
                                   " [" + Identifier + "]";

        public string NameIdRangeUnit => PlotType == LongTermRecording.Core.PlotType.Numerical
            ? Name + " [" + Identifier + "] [" + MinValueString + " - " + MaxValueString + " " + Unit + "]"
            : NameAndId;

        public bool Added
        {
            get => _added;
            set
            {
                if (value == _added) return;
                _added = value;
                RaisePropertyChanged();
            }
        }

        public LongTermRecording.Core.PlotType PlotType => DataElement.PlotType;

        public string MinValueString => DataElement.UiMinValueString;

        public string MaxValueString => DataElement.UiMaxValueString;

        public double MinValue => DataElement.MinValue;

        public double MaxValue => DataElement.MaxValue;

        public string Identifier => DataElement.Identifier;

        /// <summary>
        /// DataElement must be non-null, because the name lookup runs here and reads its
        /// Identifier.
        /// </summary>
        public Ac2DataObject(LtrDataObject ac2DataObject, AlternativeTextType alternativeTextType)
        {
            DataElement = ac2DataObject;
            _alternativeTextType = alternativeTextType;
            UpdateSoftwareText();
        }

        private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
        {
            UpdateSoftwareText();
        }

        private void UpdateSoftwareText()
        {
            Name = LocalizationService.Instance.GetDataObjectText(DataElement.Identifier, TextType.SW, _alternativeTextType, null);
        }
    }
}
