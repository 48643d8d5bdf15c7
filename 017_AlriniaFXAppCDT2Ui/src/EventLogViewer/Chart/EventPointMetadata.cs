/*
 * Attaches a tooltip and a selection flag to one chart point as SciChart point metadata, both
 * driven by a UiEventBase. The constructor stores the event, the chart type and an optional
 * localization key, then builds the tooltip once. UpdateToolTip picks the fields that suit the
 * chart type and plot type and hands them to SetToolTip, which joins them and may add a localized
 * prefix. Both properties raise PropertyChanged only when their value really changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    public class EventPointMetadata : IPointMetadata, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly UiEventBase _uiEvent;
        /// <summary>
        /// Chooses the tooltip layout in UpdateToolTip; only Fuzzy and Numeric produce text.
        /// </summary>
        private readonly ClassChartTypes _classChartTypes;
        /// <summary>
        /// Localization key for an optional prefix; null leaves the tooltip unprefixed.
        /// </summary>
        private readonly string _preTextId;

        private string _toolTipText;

        private bool _isSelected;

        public string ToolTipText
        {
            get => this._toolTipText;
            set
            {
                if (value == this._toolTipText)
                {
                    return;
                }
                this._toolTipText = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => this._isSelected;
            set
            {
                if (value == this._isSelected)
                {
                    return;
                }
                this._isSelected = value;
                this.OnPropertyChanged();
            }
        }

        public EventPointMetadata(UiEventBase uiEvent, ClassChartTypes classChartTypes, string preTextId = null, bool isSelected = false)
        {
            this._uiEvent = uiEvent;
            this._classChartTypes = classChartTypes;
            this._preTextId = preTextId;

            // Set through the property, so true raises PropertyChanged, while false equals the
            // field default and raises nothing.
            this.IsSelected = isSelected;

            this.UpdateToolTip();
        }

        /// <summary>
        /// Rebuilds ToolTipText from the event's current values; for any chart type other than
        /// Fuzzy or Numeric the text stays unchanged, which right after construction means null.
        /// </summary>
        public void UpdateToolTip()
        {
            if (this._classChartTypes == ClassChartTypes.Fuzzy)
            {
                if (this._uiEvent.PlotType == PlotTypes.SetPoint)
                {
                    this.SetToolTip(this._uiEvent.EventCodeId.ToString(), this._uiEvent.EventCodeText, this._uiEvent.EventEnumText);
                }
                else
                {
                    this.SetToolTip(this._uiEvent.EventCodeId.ToString(), this._uiEvent.EventCodeText, this._uiEvent.EventData);
                }
            }
            else if (this._classChartTypes == ClassChartTypes.Numeric)
            {
                if (this._uiEvent.PlotType == PlotTypes.SetPoint)
                {
                    // Numeric set points show no code id and a percentage, e.g. enum text "Level"
                    // and value 12.345 with format #0.0 give "Level: 12.3 %" once SetToolTip trims
                    // the leading space.
                    this.SetToolTip(string.Empty,this._uiEvent.EventEnumText,
                        $"{this._uiEvent.EventDataValue:#0.0} %");
                }
                else
                {
                    this.SetToolTip(this._uiEvent.EventCodeId.ToString(), this._uiEvent.EventCodeText,
                        $"{this._uiEvent.EventDataValue:#0.0} {this._uiEvent.EventDataUnit}");
                }
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetToolTip(string codeId, string codeIdText, string data)
        {
            // Trim drops the leading space left by an empty codeId; "5", "Pump", "on" gives "5
            // Pump: on".
            var toolTipText = (codeId  + " " + codeIdText + ": " + data).Trim();
            this.ToolTipText = this._preTextId != null
                ? LocalizationService.Instance.GetText(this._preTextId) + " - " + toolTipText
                : toolTipText;
        }
    }
}
