/*
 * Draws and edits an operating-time profile as a chart of position against accumulated time, and
 * records live position readings against a stopwatch. FillDataSeries walks the support points in
 * travel order, from 0 to full scale when opening and back from full scale when closing, and turns
 * each point's time-per-100% value into elapsed time via ProcessCurrentSupportPoint.
 * SetPointFromGraph does the reverse, writing a dragged chart point back into the settings and
 * redrawing. Every Y value is multiplied by the selected unit's Factor, so changing the unit
 * reinitialises and redraws.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;
using GalaSoft.MvvmLight;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Data.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views;
using SciChart.Data.Model.DoubleValues;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels
{
    public class DirectionViewModelOperatingTime : DirectionViewModelBase
    {
        /// <summary>
        /// Time base for recorded device values; it is zeroed by StartControlRun and starts only at
        /// the first reading taken while recording.
        /// </summary>
        private readonly Stopwatch _recordStopWatch = new();


        public ObservableCollection<UnitCalculation> UnitItems { get; } = new ObservableCollection<UnitCalculation>();

        /// <summary>
        /// Horizontal line at the current position; it stays null unless InitImpl creates it.
        /// </summary>
        private HorizontalLineAnnotation _actualPosAnno;
        private UnitCalculation _selectedUnitItemY;


        public DirectionViewModelOperatingTime(RotationalSpeedProfilesService rotationalSpeedProfilesServiceService, Window view) : base(rotationalSpeedProfilesServiceService, view)
        {
            // The first entry becomes the default Y unit; Percent uses factor 1 and Rpm factor
            // 0.9.
            UnitItems.Add(new UnitCalculation(AxisUnit.Percent, 1, 0));
            UnitItems.Add(new UnitCalculation(AxisUnit.Rpm, .9, 0));
            _selectedUnitItemY = UnitItems.First();
        }

        public UnitCalculation SelectedUnitItemY
        {

            get => _selectedUnitItemY;
            set
            {
                if (value == _selectedUnitItemY)
                    return;
                _selectedUnitItemY = value;
                // The field is assigned first so that InitImpl and RedrawChart already use the new
                // Factor for titles and Y values.
                if (DirectionSettings.IsValid)
                {
                    InitImpl();
                    RedrawChart();
                }

                this.RaiseAndSetIfChanged(ref _selectedUnitItemY, value);
            }
        }

        protected override void PositionDeviceValueChanged()
        {
            if (_actualPosAnno != null)
            {
                // The line tracks every position reading, even when no recording is running.
                _actualPosAnno.Y1 = PositionPzd.Value.Value;
            }

            if (!RecordStarted)
                return;

            // Starting here rather than in StartControlRun makes the first recorded sample fall at
            // 0 seconds.
            if (!_recordStopWatch.IsRunning)
                _recordStopWatch.Start();

            DataSeriesDeviceValues.Append(_recordStopWatch.Elapsed.TotalSeconds, (double)(PositionPzd.Value.Value.Value * (decimal)SelectedUnitItemY.Factor));
        }

        protected override async Task StartControlRun()
        {
            // Reset leaves the stopwatch at zero and stopped, so the next recorded reading
            // restarts the time axis.
            _recordStopWatch.Reset();
            _recordStopWatch.Stop();
            await base.StartControlRun();
        }

        protected override void InitImpl(ActivatableValuePair firstPoint = null)
        {
            // The Y range stays at 0 to 110 whatever unit is selected.
            VisibleRangeY = new DoubleRange(0, 110);
            AxisTitleX = SoftwareTexts.T_ChartViewerNeu_OperatingTime_4405;
            AxisTitleY = SoftwareTexts.T_RemoteControlDialog_Position_305 + " [" + SelectedUnitItemY.AxisUnitLabel + "]";

            // The current position line is added only when _renlanixService is set.
            if (_renlanixService != null)
            {
                _actualPosAnno = new HorizontalLineAnnotation()
                {
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    FontSize = 12,
                    FontWeight = FontWeights.Bold,
                    LabelPlacement = LabelPlacement.Bottom,
                    ToolTip = SoftwareTexts.T_DirectionViewModelSpeed_CurrentSollPosition,
                    ShowLabel = true,
                    Stroke = Brushes.Gray,
                    StrokeThickness = 2,
                    X1 = 0,
                    Y1 = PositionPzd.Value.Value.Value
                };
                AnnotationsChart.Add(_actualPosAnno);
            }
        }

        protected override void FillDataSeries(List<ActivatableValuePair> activePoints)
        {
            decimal runningOperatingTime = new decimal();
            decimal? currentPos;
            int currentIndex = 0;
            // ProcessCurrentSupportPoint compares its counter with this to detect the last point
            // processed, in either walking direction.
            int maxIndex = activePoints.Count - 1;
            decimal lastYValue;
            if (DirectionSettings.MotorDirection == MotorDirection.Open)
            {
                currentPos = new decimal();
                lastYValue = 100 * (decimal)SelectedUnitItemY.Factor;
                for (int i = 0; i < activePoints.Count; i++)
                {
                    currentPos = ProcessCurrentSupportPoint(currentIndex, currentPos.Value, 
                        activePoints[i], maxIndex, lastYValue, ref runningOperatingTime);

                    // A point missing its time value or position ends the fill early, so the X
                    // range is left unchanged.
                    if (!currentPos.HasValue)
                        return;

                    currentIndex++;
                }
            }
            else if (DirectionSettings.MotorDirection == MotorDirection.Close)
            {
                currentPos = 100 * (decimal)SelectedUnitItemY.Factor;
                lastYValue = 0;
                // Closing walks the list backwards, so the last list entry is drawn first,
                // starting from full scale.
                for (int i = activePoints.Count - 1; i >= 0; i--)
                {
                    currentPos = ProcessCurrentSupportPoint(currentIndex, currentPos.Value, 
                        activePoints[i], maxIndex, lastYValue, ref runningOperatingTime);
                    if (!currentPos.HasValue)
                        return;

                    currentIndex++;
                }
            }
            // X range is the total time plus 5%, e.g. 60 s gives 0 to 63.
            VisibleRangeX = new DoubleRange(0, (double)runningOperatingTime + (double)runningOperatingTime * 0.05);
        }

        /// <summary>
        /// Any change to a point's active state, value or position rebuilds the whole chart.
        /// </summary>
        protected override void IsActiveChangedImpl(int dataSeriesIndex, ActivatableValuePair activatableValuePair) => RedrawChart();
        protected override void ValueChangedImpl(int dataSeriesIndex, ActivatableValuePair activatableValuePair) => RedrawChart();
        protected override void PositionChangedImpl(int dataSeriesIndex, ActivatableValuePair activatableValuePair) => RedrawChart();

        protected override void SetPointFromGraph(int dataSeriesIndex, int listIndex, double xValue, double yValue)
        {
            // DataSeries index 0 is the start point, so the previous plotted point is at
            // dataSeriesIndex - 1. listIndex is passed separately because inactive points are not
            // plotted.
            double delatX = xValue - DataSeries.XValues[dataSeriesIndex - 1];
            double deltaY = yValue - DataSeries.YValues[dataSeriesIndex - 1];

            ((DataObjectSettingScaledConvertedUnit)DirectionSettings.SupportPoints[listIndex].Value).OriginalValue = (decimal)Math.Abs(delatX / (deltaY / SelectedUnitItemY.Factor / 100));
            // Position is stored in unscaled units, rounded to one decimal.
            DirectionSettings.SupportPoints[listIndex].Position.ValueSettingScaled.UiValue = (decimal)Math.Round(yValue / SelectedUnitItemY.Factor, 1);
            RedrawChart();
        }


        /// <summary>
        /// Appends the plot points for one support point, adds its segment time to currentOpTime
        /// and returns the new scaled position, or null when the point lacks a time value or
        /// position.
        /// </summary>
        private decimal? ProcessCurrentSupportPoint(int counter, decimal currentPos, ActivatableValuePair sp,
            int maxIndex, decimal lastYValue, ref decimal currentOpTime)
        {
            // The first call also plots the starting position at time 0, marked as an end
            // position.
            if (counter == 0)
                DataSeries.Append(counter, (double)currentPos, GetPointMetaData(sp, decimal.Zero, decimal.Zero, true));

            DataObjectSettingScaledConvertedUnit op = (DataObjectSettingScaledConvertedUnit)sp.Value;

            if (!op.OriginalValue.HasValue || sp.Position.ValueSettingScaled.UiValue == null)
                return null;

            decimal deltaY = ((decimal)sp.Position.ValueSettingScaled.UiValue * (decimal)SelectedUnitItemY.Factor) - currentPos;

            // OriginalValue is time per 100% travel, scaled by the unscaled distance moved. E.g.
            // 60 s from 0 to 40% gives 24 s.
            decimal deltaTime = Math.Abs((decimal)op.OriginalValue * ((sp.Position.ValueSettingScaled.UiValue.Value - currentPos / (decimal)SelectedUnitItemY.Factor) / 100 ));
            currentOpTime += deltaTime;
            currentPos = sp.Position.ValueSettingScaled.UiValue.Value * (decimal)SelectedUnitItemY.Factor;

            // Inactive points still advance time and position but are not plotted.
            if (sp.IsActive.ValueSettingEnum.ValueBool)
                DataSeries.Append((double)currentOpTime, (double)currentPos, GetPointMetaData(sp, deltaTime, deltaY));

            // After the last point, the path is extended to the final position at that segment's
            // rate.
            if (counter == maxIndex)
            {
                // With zero movement in the last segment there is no rate to extrapolate, so no
                // end point is added.
                if (deltaY == decimal.Zero)
                    return currentPos;
                // E.g. 24 s over 40 units to reach 100 from 40 gives 24 / 40 × 60 = 36 s, rounded
                // to one decimal.
                decimal calculatedEndPositionDeltaTime = Math.Round((deltaTime / deltaY) * (lastYValue - currentPos), 1);
                currentOpTime += calculatedEndPositionDeltaTime;
                DataSeries.Append((double)currentOpTime, (double)lastYValue, GetPointMetaData(sp, calculatedEndPositionDeltaTime, lastYValue - currentPos, true));
            }

            return currentPos;
        }

        /// <summary>
        /// Builds the tooltip data for one plotted point, or returns null when the value has no
        /// minimum or maximum.
        /// </summary>
        private SupportPointMetadata GetPointMetaData(ActivatableValuePair activatableValuePair, decimal deltaX, decimal deltaY, bool endPosition = false)
        {
            DataObjectSettingScaledConvertedUnit op = (DataObjectSettingScaledConvertedUnit)activatableValuePair.Value;
            if (!op.OriginalMinValue.HasValue || !op.OriginalMaxValue.HasValue)
                return null;
            SupportPointMetadata supportPointMetaData = new SupportPointMetadata(activatableValuePair.Name, 
                op.OriginalUnitStr, 
                SelectedUnitItemY.AxisUnitLabel,
                op.OriginalMinValue.Value * (Math.Abs(deltaY) / (decimal)SelectedUnitItemY.Factor / 100),
                op.OriginalMaxValue.Value * (Math.Abs(deltaY) / (decimal)SelectedUnitItemY.Factor / 100),
                activatableValuePair.Position.ValueSettingScaled.UiValueMin.Value * (decimal)SelectedUnitItemY.Factor,
                activatableValuePair.Position.ValueSettingScaled.UiValueMax.Value * (decimal)SelectedUnitItemY.Factor,
                Math.Round(deltaX, 1),
                Math.Round(deltaY, 1));
            // Start and final points show the end-position text instead of the support point name.
            if (endPosition)
                supportPointMetaData.Name = SoftwareTexts.T_RotationalSpeedProfiles_EndPosition;
            return supportPointMetaData;
        }
    }
}
