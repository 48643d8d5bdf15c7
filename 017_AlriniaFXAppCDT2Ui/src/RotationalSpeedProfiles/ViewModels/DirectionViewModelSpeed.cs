/*
 * Builds the chart for one motor direction's speed-over-position profile. Support points become a
 * series from position 0 to 100, with an added start point at 0 and end point at 100 that reuse
 * the first and last values. During a recording run, position and speed readings arrive
 * separately, and each reading is paired with the latest reading of the other kind to plot a
 * measured series, with speed converted from percent to rpm. Yellow boxes mark the end-position
 * speed reduction zones and are rebuilt whenever that setting, its active flag or the mode
 * changes. Edits from the table or from dragging on the graph redraw the whole chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views;
using ReactiveUI.Fody.Helpers;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Data.Model;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels;


public class DirectionViewModelSpeed : DirectionViewModelBase
{
    /// <summary>
    /// Latest device readings, position in position units and speed in rpm. A measured point is
    /// appended only once both are known, and both are cleared in StartControlRun.
    /// </summary>
    private double? _lastPositionDeviceVal;
    private double? _lastSpeedDeviceVal;

    /// <summary>
    /// Line at the current position. It is only created in InitImpl when _renlanixService is set,
    /// so it can stay null.
    /// </summary>
    private VerticalLineAnnotation? _actualPosAnno;

    /// <summary>
    /// Marker0 spans from 0 up to the reduction position, and marker100 spans from 100 minus that
    /// position up to 100. The X values given in InitImpl are overwritten by
    /// SetEndPosMarkerVisibility.
    /// </summary>
    private BoxAnnotation? _endPosSpeedAdaptionMarker0;
    private BoxAnnotation? _endPosSpeedAdaptionMarker100;

    /// <inheritdoc />
    public DirectionViewModelSpeed(RotationalSpeedProfilesService rotationalSpeedProfilesServiceService, Window view) : base(rotationalSpeedProfilesServiceService, view)
    {
        // Skip(1) drops the first emission of each subject, so only later changes trigger a
        // redraw. InitImpl places the markers initially. The subscriptions end when
        // CompositeDisposable is disposed.
        _rotationalSpeedProfilesServiceService.Settings.EndPosSpeedReduction.Position.ValueSettingScaled.ValueObs.GetSubject().Skip(1).Subscribe(_ => OnEndPosSpeedReductionValueChanged()).DisposeWith(CompositeDisposable);
        _rotationalSpeedProfilesServiceService.Settings.EndPosSpeedReduction.IsActive.ValueSettingEnum.ValueObs.GetSubject().Skip(1).Subscribe(_ => OnEndPosSpeedReductionValueChanged()).DisposeWith(CompositeDisposable);
        _rotationalSpeedProfilesServiceService.Settings.Mode.ValueSettingEnum.ValueObs.GetSubject().Skip(1).Subscribe(_ => OnEndPosSpeedReductionValueChanged()).DisposeWith(CompositeDisposable);
    }

    /// <inheritdoc />
    protected override void PositionDeviceValueChanged()
    {
        // The line follows the position even when no recording is running.
        if (_actualPosAnno != null)
        {
            _actualPosAnno.X1 = PositionPzd.Value.Value!.Value;
        }

        if (!RecordStarted)
        {
            return;
        }

        // A position reading that arrives before any speed reading is stored but not plotted.
        if (_lastSpeedDeviceVal.HasValue)
        {
            DataSeriesDeviceValues.Append((double)PositionPzd.Value.Value!.Value,
                _lastSpeedDeviceVal.Value,
                new SupportPointMetadata(string.Empty, AxisTitleX, AxisTitleY, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, null, null));
        }

        _lastPositionDeviceVal = (double)PositionPzd.Value.Value!.Value;
    }

    /// <inheritdoc />
    protected override void SpeedDeviceValueChanged()
    {
        if (!RecordStarted)
        {
            return;
        }

        // The device reports speed in percent of nominal speed. It is plotted in rpm so it matches
        // the profile's Y axis.
        decimal? actualSpeedPercent = RotationalSpeedPzd.Value.Value;
        double? actualSpeedInRpm = this.ConvertRotationalValueToUnit(actualSpeedPercent!.Value);
        // Null means settings are missing; the reading is dropped and the last speed value is
        // kept.
        if (!actualSpeedInRpm.HasValue)
        {
            return;
        }

        if (_lastPositionDeviceVal.HasValue)
        {
            DataSeriesDeviceValues.Append(_lastPositionDeviceVal.Value,
                actualSpeedInRpm.Value,
                new SupportPointMetadata(string.Empty, AxisTitleX, AxisTitleY, decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero, null, null));
        }

        _lastSpeedDeviceVal = actualSpeedInRpm.Value;
    }

    /// <inheritdoc />
    protected override void InitImpl(ActivatableValuePair firstPoint)
    {
        // X runs to 110 so the end point at 100 is not drawn on the edge. Y is padded by 10 on
        // each side of the first point's UI limits, e.g. limits 0..100 give -10..110.
        this.VisibleRangeX = new DoubleRange(0, 110);
        this.VisibleRangeY = new DoubleRange((double)firstPoint.Value.ValueSettingScaled.UiValueMin.Value! - 10, (double)firstPoint.Value.ValueSettingScaled.UiValueMax.Value! + 10);

        this.AxisTitleY = $"{SoftwareTexts.T_ParameterTable_Value_71} [{firstPoint.Value.ValueSettingScaled.Unit}]";
        this.AxisTitleX = $"{SoftwareTexts.T_RemoteControlDialog_Position_305} [{firstPoint.Position.ValueSettingScaled.Unit}]";

        if (_renlanixService != null)
        {
            // The label appears at the bottom of the chart and the line spans its full height.
            _actualPosAnno = new VerticalLineAnnotation()
            {
                VerticalAlignment = VerticalAlignment.Stretch,
                FontSize = 12,
                FontWeight = FontWeights.Bold,
                LabelPlacement = LabelPlacement.Bottom,
                LabelsOrientation = Orientation.Horizontal,
                ToolTip = SoftwareTexts.T_DirectionViewModelSpeed_CurrentSollPosition,
                ShowLabel = true,
                Stroke = Brushes.Gray,
                StrokeThickness = 2,
                X1 = PositionPzd.Value.Value!.Value,
                Y1 = 0
            };

            AnnotationsChart.Add(_actualPosAnno);
        }

        // RelativeY with Y from 0 to 1 makes each box fill the chart height whatever the Y range.
        _endPosSpeedAdaptionMarker0 = new BoxAnnotation()
        {
            CornerRadius = new CornerRadius(1),
            Background = new SolidColorBrush(Color.FromArgb(50, Colors.Yellow.R, Colors.Yellow.G, Colors.Yellow.B)),
            BorderBrush = new SolidColorBrush(Color.FromArgb(80, Colors.Yellow.R, Colors.Yellow.G, Colors.Yellow.B)),
            BorderThickness = new Thickness(1),
            X1 = 0,
            X2 = 0,
            Y1 = 0.0,
            Y2 = 1.0,
            CoordinateMode = AnnotationCoordinateMode.RelativeY,
        };

        _endPosSpeedAdaptionMarker100 = new BoxAnnotation()
        {
            CornerRadius = new CornerRadius(1),
            Background = new SolidColorBrush(Color.FromArgb(50, Colors.Yellow.R, Colors.Yellow.G, Colors.Yellow.B)),
            BorderBrush = new SolidColorBrush(Color.FromArgb(80, Colors.Yellow.R, Colors.Yellow.G, Colors.Yellow.B)),
            BorderThickness = new Thickness(1),
            X1 = 90,
            X2 = 100,
            Y1 = 0.0,
            Y2 = 1.0,
            CoordinateMode = AnnotationCoordinateMode.RelativeY,
        };

        // The initial placement happens here because the constructor subscriptions skip their
        // first values.
        SetEndPosMarkerVisibility();
    }

    /// <inheritdoc />
    protected override void FillDataSeries(List<ActivatableValuePair> activePoints)
    {
        // Starting at 0 makes the first point's deltas relative to the origin.
        decimal lastY = 0;
        decimal lastX = 0;

        for (int i = 0; i < activePoints.Count; i++)
        {
            ActivatableValuePair valuePair = activePoints[i];
            // Entries without a value or position are skipped entirely and do not update lastX or
            // lastY. If the first or last entry is skipped, its start or end point is not appended
            // either.
            if (valuePair.Value?.ValueSettingScaled?.UiValue == null || valuePair.Position?.ValueSettingScaled?.UiValue == null)
            {
                continue;
            }

            // Deltas and last values are updated for inactive points too, so an active point's
            // delta is measured from the previous list entry, even if that entry is inactive.
            decimal deltaY = valuePair.Value.ValueSettingScaled.UiValue.Value - lastY;
            decimal deltaX = valuePair.Position.ValueSettingScaled.UiValue.Value - lastX;

            lastY = valuePair.Value.ValueSettingScaled.UiValue.Value;
            lastX = valuePair.Position.ValueSettingScaled.UiValue.Value;

            // start always at 0 with the 1 value 
            if (i == 0)
            {
                // The start point sits at X = 0 with the first entry's value and is named as an
                // end position.
                DataSeries.Append(0,
                    (double)valuePair.Value.ValueSettingScaled.UiValue.Value,
                    GetPointMetaData(valuePair, null, null, true));
            }

            // Inactive points still shape the deltas but are not drawn.
            if (valuePair.IsActive.ValueSettingEnum.ValueBool)
            {
                DataSeries.Append((double)valuePair.Position.ValueSettingScaled.UiValue.Value,
                    (double)valuePair.Value.ValueSettingScaled.UiValue.Value,
                    GetPointMetaData(valuePair, deltaX, deltaY));
            }

            // end always non adapted out of the last value to the end point
            if (i == activePoints.Count - 1)
            {
                // The closing point at X = 100 keeps the last value. Its deltaX is the remaining
                // distance, e.g. lastX 85 gives 15, and deltaY is 0.
                DataSeries.Append(100,
                    (double)valuePair.Value.ValueSettingScaled.UiValue.Value,
                    GetPointMetaData(valuePair, 100 - lastX, 0, true));
            }
        }
    }

    /// <inheritdoc />
    protected override void IsActiveChangedImpl(int dataSeriesIndex, ActivatableValuePair activatableValuePair)
    {
        // Activation, value and position changes all lead to a full redraw rather than an in-place
        // update of one point.
        this.RedrawChart();
    }

    /// <inheritdoc />
    protected override void ValueChangedImpl(int dataSeriesIndex, ActivatableValuePair activatableValuePair)
    {
        this.RedrawChart();
    }

    /// <inheritdoc />
    protected override void PositionChangedImpl(int dataSeriesIndex, ActivatableValuePair activatableValuePair)
    {
        this.RedrawChart();
    }

    /// <inheritdoc />
    protected override void SetPointFromGraph(int dataSeriesIndex, int listIndex, double xValue, double yValue)
    {
        // listIndex indexes SupportPoints directly. Speed is rounded to a whole number and
        // position to one decimal, e.g. (37.46, 42.6) is stored as 37.5 and 43.
        this.DirectionSettings!.SupportPoints[listIndex].Value.ValueSettingScaled.UiValue = (int)Math.Round(yValue);
        this.DirectionSettings!.SupportPoints[listIndex].Position.ValueSettingScaled.UiValue = (decimal)Math.Round(xValue, 1);

        this.RedrawChart();
    }

    /// <inheritdoc />
    protected override Task StartControlRun()
    {
        // Clearing the readings stops the first points of a new run from pairing with readings
        // left over from the previous run.
        this._lastPositionDeviceVal = null;
        this._lastSpeedDeviceVal = null;
        return base.StartControlRun();
    }

    protected virtual double? ConvertRotationalValueToUnit(decimal percentageValue)
    {
        if (_rotationalSpeedProfilesServiceService?.Settings == null)
        {
            return null;
        }

        // Percent times nominal speed divided by 100, e.g. 50 % of 1400 rpm gives 700 rpm.
        return (double)((percentageValue* _rotationalSpeedProfilesServiceService!.Settings!.NominalSpeedInRpm) / 100);
    }

    private void OnEndPosSpeedReductionValueChanged()
    {
        SetEndPosMarkerVisibility();
    }
    
    private void SetEndPosMarkerVisibility()
    {
        try
        {
            // Both markers are removed first so re-adding never duplicates them. When the
            // reduction is inactive, they stay removed.
            AnnotationsChart.Remove(_endPosSpeedAdaptionMarker100);
            AnnotationsChart.Remove(_endPosSpeedAdaptionMarker0);
            // With a reduction position of 10, marker100 spans 90 to 100 and marker0 spans 0 to
            // 10.
            _endPosSpeedAdaptionMarker100.X1 = 100 - _rotationalSpeedProfilesServiceService.Settings.EndPosSpeedReduction.Position.ValueSettingScaled.UiValue.Value;
            _endPosSpeedAdaptionMarker0.X2 = _rotationalSpeedProfilesServiceService.Settings.EndPosSpeedReduction.Position.ValueSettingScaled.UiValue.Value;

            if (!_rotationalSpeedProfilesServiceService.Settings.EndPosSpeedReduction.IsActive.ValueSettingEnum.ValueBool)
            {
                return;
            }

            // When the mode flag is false, both markers are shown. Otherwise Open shows only the
            // zone near 100 and Close only the zone near 0.
            if (DirectionSettings!.MotorDirection == MotorDirection.Open || !_rotationalSpeedProfilesServiceService.Settings.Mode.ValueSettingEnum.ValueBool)
            {
                AnnotationsChart.Add(_endPosSpeedAdaptionMarker100);
            }
            if (DirectionSettings!.MotorDirection == MotorDirection.Close || !_rotationalSpeedProfilesServiceService.Settings.Mode.ValueSettingEnum.ValueBool)
            {
                AnnotationsChart.Add(_endPosSpeedAdaptionMarker0);
            }
        }
        catch (Exception e)
        {
            // Any failure while placing the markers is logged, not rethrown, and the markers may
            // then remain removed.
            Log.Error(e);
        }
    }

    /// <summary>
    /// The metadata carries the point's name, both unit strings, both UI ranges and the deltas.
    /// With endPosition set, the name becomes the end-position text.
    /// </summary>
    private SupportPointMetadata GetPointMetaData(ActivatableValuePair activatableValuePair, decimal? deltaX, decimal? deltaY, bool endPosition = false)
    {
        SupportPointMetadata ret = new SupportPointMetadata(activatableValuePair.Name,
                                                            activatableValuePair.Position.ValueSettingScaled.UnitString,
                                                            activatableValuePair.Value.ValueSettingScaled.UnitString,
                                                            activatableValuePair.Position.ValueSettingScaled.UiValueMin.Value,
                                                            activatableValuePair.Position.ValueSettingScaled.UiValueMax.Value,
                                                            activatableValuePair.Value.ValueSettingScaled.UiValueMin.Value,
                                                            activatableValuePair.Value.ValueSettingScaled.UiValueMax.Value,
                                                            deltaX,
                                                            deltaY);

        if (endPosition)
        {
            ret.Name = SoftwareTexts.T_RotationalSpeedProfiles_EndPosition;
        }

        return ret;
    }
}
