/*
 * Turns position data from the adjust-end-positions view model into ratios for a WPF view to lay
 * out close, open, current and center markers. A position percentage p maps to (p/100 + 0.2) /
 * 1.4, so -20 maps to 0, 0 to about 0.143, 100 to about 0.857 and 120 to 1. Each raw ratio has a
 * copy clamped into 0..1, plus flags that mark the clamping. The constructor sets up three Rx
 * subscriptions: one for the current-position ratio, one that recomputes end-position and stroke
 * ratios when any of fifteen inputs changes, and one that derives the center. All three are added
 * to the inherited CompositeDisposable.
 */
using System;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions.GraphicalOutput
{
    /// <summary>
    /// Within this class, end ratios are set only through SetClosePositionRatio and
    /// SetOpenPositionRatio. Each of those reads the other side's raw ratio, so the order in which
    /// they are called decides the two "beyond" flags.
    /// </summary>
    public class GraphicalOutputViewModel : DisposableReactiveObject
    {
        #region Fields

        /// <summary>
        /// Supplies every input: the selection flags, the position calculator inputs and outputs,
        /// and the New and Actual values. It is also read again inside the setters, so its current
        /// SetBothEndPositionsSelected and ActualPositionWithOverflow values affect clamping.
        /// </summary>
        private readonly AdjustEndPositionsViewModel _adjustEndPositionsViewModel;

        #region Closed End Position / Open End Position and Overflow 
        /// <summary>
        /// Holds the unclamped close ratio. It can be below 0 or above 1 when the position lies
        /// outside the -20..120 window.
        /// </summary>
        private readonly BehaviorSubjectEx<double?> _closePositionRatioSubject =
            new BehaviorSubjectEx<double?>(null);

        private readonly BehaviorSubjectEx<double?> _openPositionRatioSubject =
            new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// Holds the close ratio clamped to 0..1, except in the set-both case described in
        /// SetClosePositionRatio. The stroke and center calculations use this value rather than the
        /// raw one.
        /// </summary>
        private readonly BehaviorSubject<double?> _limitedClosePositionRatioSubject =
            new BehaviorSubject<double?>(null);

        private readonly BehaviorSubject<double?> _limitedOpenPositionRatioSubject =
            new BehaviorSubject<double?>(null);

        /// <summary>
        /// Holds the midpoint between the limited end ratios. Only the third constructor
        /// subscription writes it.
        /// </summary>
        private readonly BehaviorSubject<double?> _centerPositionRatioSubject =
            new BehaviorSubject<double?>(null);

        /// <summary>
        /// Equals 1.2 / 1.4, the ratio the mapping gives for position 100. It serves as the open
        /// ratio whenever no open value has been computed.
        /// </summary>
        public const double OriginalOpenPositionRatio = 0.8571428571428572;
        /// <summary>
        /// Equals 0.2 / 1.4, the ratio for position 0. It is the fallback close ratio and also the
        /// offset added to unit-based ratios in the set-both branch.
        /// </summary>
        public const double OriginalClosePositionRatio = 0.14285714285714288;
        /// <summary>
        /// Sets the margin below 0 and above 100 percent that the window still shows. It is added
        /// before dividing by RatioBase.
        /// </summary>
        public const double Overflow = 2.0 / 10.0;
        /// <summary>
        /// Sets the full window width in percent/100 units: 1.0 plus two overflows of 0.2. Dividing
        /// by it maps -20..120 onto 0..1.
        /// </summary>
        public const double RatioBase = 1.4;
        /// <summary>
        /// Backing field for OpenPositionBeyondClosePosition. The property setter raises a change
        /// only when this value actually changes.
        /// </summary>
        private bool _openPositionBeyondClosePosition;
        private bool _closePositionBeyondOpenPosition;
        #endregion

        #region Stroke
        /// <summary>
        /// Holds the stroke as a ratio. The close- and open-selected branches store an absolute
        /// difference here, while the set-both branch stores a signed one.
        /// </summary>
        private readonly BehaviorSubjectEx<double?> _strokeRatioSubject =
            new BehaviorSubjectEx<double?>(null);
        #endregion

        #region Current Position
        /// <summary>
        /// Holds the unclamped ratio of the actual position including overflow. It is null when the
        /// calculator reports no position.
        /// </summary>
        private readonly BehaviorSubjectEx<double?> _currentPositionRatioSubject =
            new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// Holds the current ratio clamped to 0..1. It is also an input to the main CombineLatest,
        /// so changes here re-run the end-position calculation.
        /// </summary>
        private readonly BehaviorSubject<double?> _limitedCurrentPositionRatioSubject =
            new BehaviorSubject<double?>(null);

        /// <summary>
        /// True when the current ratio had to be clamped to 0 or 1.
        /// </summary>
        private bool _isCurrentPositionLimited;
        #endregion

        #region New End Positions
        /// <summary>
        /// Holds the distance from the limited new close ratio to the current ratio in the set-both
        /// mode. It is null when no close value is entered.
        /// </summary>
        private readonly BehaviorSubjectEx<double?> _strokeCloseCurrentRatioSubject =
            new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// Holds the distance from the current ratio to the limited new open ratio in the set-both
        /// mode.
        /// </summary>
        private readonly BehaviorSubjectEx<double?> _strokeCurrentOpenRatioSubject =
            new BehaviorSubjectEx<double?>(null);

        /// <summary>
        /// Set from the raw, unclamped new close ratio compared against the limited current ratio.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isNewCloseGreaterThanCurrentPositionSubject =
            new BehaviorSubjectEx<bool>(false);

        private readonly BehaviorSubjectEx<bool> _isNewOpenSmallerThanCurrentPositionSubject =
            new BehaviorSubjectEx<bool>(false);
        #endregion
        #region Position outside of display range

        /// <summary>
        /// Becomes true only in the clamping branch of SetClosePositionRatio. It is reset to false
        /// for in-range and null ratios.
        /// </summary>
        private readonly BehaviorSubject<bool> _closePositionOutsideDisplayRangeSubject =
            new BehaviorSubject<bool>(false);

        private readonly BehaviorSubject<bool> _openPositionOutsideDisplayRangeSubject =
            new BehaviorSubject<bool>(false);
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// All derivation happens in subscriptions made here. No ratio is computed until the
        /// observed sources emit.
        /// </summary>
        public GraphicalOutputViewModel(
            AdjustEndPositionsViewModel adjustEndPositionsViewModel)
        {
            _adjustEndPositionsViewModel = adjustEndPositionsViewModel;

            // Runs for every emission of the calculator's overflow-aware position. It uses Do plus
            // an empty Subscribe purely for side effects on the properties.
            _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Outputs
                .ActualPositionWithOverflowObs
                .Do(x =>
                {
                    // A missing position clears both ratios and the limited flag, so the view
                    // shows no current marker.
                    if (x == null)
                    {
                        CurrentPositionRatio = null;
                        LimitedCurrentPositionRatio = null;
                        IsCurrentPositionLimited = false;
                    }
                    else
                    {
                        // Worked example: position 50 gives (0.5 + 0.2) / 1.4 = 0.5. Position 130
                        // gives 1.5 / 1.4 ≈ 1.071, which is clamped below to 1. Position -30 gives
                        // -0.1 / 1.4 ≈ -0.071, which is clamped to 0.
                        CurrentPositionRatio = ((x.Value / 100) + Overflow) / RatioBase;
                        // Comparisons on the nullable ratio are lifted. Here the value is known to
                        // be non-null because x was non-null.
                        if (CurrentPositionRatio > 1)
                        {
                            LimitedCurrentPositionRatio = 1;
                            IsCurrentPositionLimited = true;
                        }
                        else if (CurrentPositionRatio < 0)
                        {
                            LimitedCurrentPositionRatio = 0;
                            IsCurrentPositionLimited = true;
                        }
                        else
                        {
                            LimitedCurrentPositionRatio = CurrentPositionRatio;
                            IsCurrentPositionLimited = false;
                        }
                    }
                }).Subscribe()
                .DisposeWith(CompositeDisposable);


            // CombineLatest emits only after every one of the fifteen sources has produced a
            // value, then again on each change of any source. The selector writes properties as a
            // side effect and returns a dummy true. If none of the three branches below matches,
            // all end and stroke ratios keep their previous values.
            _adjustEndPositionsViewModel
                .EndPositionCloseSelectedObs
                .CombineLatest(
                    _adjustEndPositionsViewModel.EndPositionOpenSelectedObs,
                    _adjustEndPositionsViewModel.SetBothEndPositionsSelectedObs,
                    _adjustEndPositionsViewModel.SetBothEndPositionsSetClosePositionObs,
                    _adjustEndPositionsViewModel.SetBothEndPositionsSetOpenPositionObs,
                    _adjustEndPositionsViewModel.SetOppositeEndPositionObs,
                    _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Inputs.RotationObs,
                    _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Outputs.ActualPositionWithOverflowObs,
                    _adjustEndPositionsViewModel.New.IncrementsStrokeObs,
                    _adjustEndPositionsViewModel.Actual.StrokeObs,
                    _adjustEndPositionsViewModel.Actual.ActualPositionObs,
                    _adjustEndPositionsViewModel.New.UnitBasedCloseObs,
                    _adjustEndPositionsViewModel.New.UnitBasedOpenObs,
                    LimitedCurrentPositionRatioObs,
                    _adjustEndPositionsViewModel.MwgEndPositionsInvalidObs,
                    (
                        closeSelected,
                        openSelected,
                        bothSelected,
                        bothSelectedClose,
                        bothSelectedOpen,
                        setOppositeEndPosition,
                        rotation,
                        currentPositionWithOverflow,
                        newStroke,
                        currentUnitBasedStroke,
                        unitBasedCurrent,
                        userDefinedClose,
                        userDefinedOpen,
                        currentPositionRatio,
                        mwgPositionsInvalid) =>
                    {
                        // Both known rotations give 1, so the multiplier acts as a gate. Any other
                        // rotation value leaves it null, which skips the close-selected and
                        // open-selected branches.
                        var rotationMultiplier = (double?)null;
                        switch (rotation)
                        {
                            case Rotation.Clockwise:
                                rotationMultiplier = 1;
                                break;
                            case Rotation.CounterClockwise:
                                rotationMultiplier = 1;
                                break;
                        }

                        // These are read directly from the calculator rather than from the
                        // combined values. The increment null checks and IncrementsStroke below
                        // therefore use whatever the calculator holds at this moment.
                        var actualPositionCalculatorInputs = _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Inputs;
                        var actualPositionCalculatorOutputs = _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Outputs;

                        // Close-selected mode: the current position becomes the new close end, and
                        // the open end is either derived from the new stroke or left at its
                        // default.
                        if (rotationMultiplier != null && closeSelected && currentPositionWithOverflow != null)
                        {
                            // Uses the same mapping as CurrentPositionRatio, so the close marker
                            // sits exactly on the current position.
                            double? closeRatio = (currentPositionWithOverflow / 100 + Overflow) / RatioBase;

                            // Called before SetOpenPositionRatio, so
                            // ClosePositionBeyondOpenPosition here compares against the open ratio
                            // left over from the previous run.
                            SetClosePositionRatio(closeRatio);

                            double? openRatio;

                            // With the opposite end enabled, open = close + stroke /
                            // IncrementsStroke / RatioBase. Example: close at position 10 gives
                            // 0.3 / 1.4 ≈ 0.214. A new stroke of 500 over 1000 calculator
                            // increments adds 0.5 / 1.4 ≈ 0.357, so open ≈ 0.571.
                            if (setOppositeEndPosition)
                            {
                                if (newStroke != null
                                    && actualPositionCalculatorInputs.IncrementsActual != null
                                    && actualPositionCalculatorInputs.IncrementsOpen != null
                                    && actualPositionCalculatorInputs.IncrementsClose != null)
                                {
                                    // If the calculator's IncrementsStroke is null, value2 is null
                                    // and the lifted division makes value3 and openRatio null. The
                                    // open end is then cleared rather than set.
                                    var value1 = rotationMultiplier.Value * newStroke.Value;
                                    var value2 = actualPositionCalculatorOutputs.IncrementsStroke == null
                                        ? (double?)null
                                        : actualPositionCalculatorOutputs.IncrementsStroke.Value;
                                    var value3 = value1 / value2 / RatioBase;

                                    openRatio = closeRatio + value3;

                                    SetOpenPositionRatio(openRatio);
                                }
                                else
                                {
                                    openRatio = null;

                                    SetOpenPositionRatio(openRatio);
                                }
                            }
                            else
                            {
                                // Without the opposite end, the open side returns to the default
                                // ratio of position 100.
                                SetOpenPositionRatio(OriginalOpenPositionRatio);
                            }

                            // The stroke is the absolute gap between the clamped ends, so a
                            // clamped end shortens the drawn stroke. It is null if either end is
                            // missing.
                            var limitedOpenPositionRatio = LimitedOpenPositionRatio;
                            if (limitedOpenPositionRatio != null && LimitedClosePositionRatio != null)
                            {
                                StrokeRatio = Math.Abs(LimitedOpenPositionRatio.Value - LimitedClosePositionRatio.Value);
                            }
                            else
                            {
                                StrokeRatio = null;
                            }
                        }
                        else if (rotationMultiplier != null && openSelected && currentPositionWithOverflow != null)
                        {
                            // Open-selected mode mirrors the close branch: the current position
                            // becomes the open end, and the close end is derived or reset.
                            double? openRatio = (currentPositionWithOverflow / 100 + Overflow) / RatioBase;

                            SetOpenPositionRatio(openRatio);

                            double? closeRatio;

                            if (setOppositeEndPosition)
                            {
                                if (newStroke != null
                                    && actualPositionCalculatorInputs.IncrementsActual != null
                                    && actualPositionCalculatorInputs.IncrementsOpen != null
                                    && actualPositionCalculatorInputs.IncrementsClose != null)
                                {
                                    var value1 = rotationMultiplier.Value * newStroke.Value;
                                    var value2 = actualPositionCalculatorOutputs.IncrementsStroke == null
                                        ? (double?)null
                                        : actualPositionCalculatorOutputs.IncrementsStroke.Value;
                                    // Example: open at position 90 gives 1.1 / 1.4 ≈ 0.786. A
                                    // stroke of half the calculator stroke subtracts 0.357, so
                                    // close ≈ 0.429.
                                    var value3 = value1 / value2 / RatioBase;

                                    closeRatio = openRatio - value3;

                                    SetClosePositionRatio(closeRatio);
                                }
                                else
                                {
                                    closeRatio = null;

                                    SetClosePositionRatio(closeRatio);
                                }
                            }
                            else
                            {
                                // Without the opposite end, the close side returns to the ratio of
                                // position 0.
                                SetClosePositionRatio(OriginalClosePositionRatio);
                            }

                            var limitedOpenPositionRatio = LimitedOpenPositionRatio;
                            if (limitedOpenPositionRatio != null && LimitedClosePositionRatio != null)
                            {
                                StrokeRatio = Math.Abs(LimitedOpenPositionRatio.Value - LimitedClosePositionRatio.Value);
                            }
                            else
                            {
                                StrokeRatio = null;
                            }
                        }
                        else if (
                            bothSelected
                            && currentUnitBasedStroke != null
                            && unitBasedCurrent != null
                            && currentPositionWithOverflow != null)
                        {
                            // Set-both mode: each end is placed independently from user-entered
                            // unit values relative to the current unit position. Each end is
                            // computed only when its own selection flag and value are present.
                            if (bothSelectedClose && userDefinedClose != null && currentPositionRatio != null)
                            {
                                // value1 * value2 / 100 simplifies to (userDefinedClose + current)
                                // / stroke in units. Example: stroke 50, current 10 and close -5
                                // give 2 * 5 = 10. That yields 0.1 / 1.4 + 0.143 ≈ 0.214.
                                var value1 = 100 / currentUnitBasedStroke.Value;
                                var value2 = userDefinedClose.Value + unitBasedCurrent.Value;
                                var value3 = Convert.ToDouble(value1 * value2);
                                // Adding OriginalClosePositionRatio shifts unit position 0 onto
                                // the ratio of position 0, matching the percentage mapping.
                                double? closeRatio = (value3 / 100) / RatioBase + OriginalClosePositionRatio;

                                SetClosePositionRatio(closeRatio);

                                // LimitedClosePositionRatio.Value is non-null here, because
                                // SetClosePositionRatio was just given a non-null ratio and each
                                // of its branches then stores a value.
                                StrokeCloseCurrentRatio = currentPositionRatio.Value - LimitedClosePositionRatio.Value;

                                // Compares the raw close ratio, not the clamped one, against the
                                // clamped current ratio.
                                IsNewCloseGreaterThanCurrentPosition =
                                    ClosePositionRatio.Value > currentPositionRatio.Value;
                            }
                            else
                            {
                                // A missing close value clears the close end and its distance.
                                // Because null is passed, no outside-range flag is raised.
                                SetClosePositionRatio(null);

                                StrokeCloseCurrentRatio = null;

                                IsNewCloseGreaterThanCurrentPosition = false;
                            }

                            if (bothSelectedOpen && userDefinedOpen != null && currentPositionRatio != null)
                            {
                                var value1 = 100 / currentUnitBasedStroke.Value;
                                var value2 = unitBasedCurrent.Value + userDefinedOpen.Value;
                                var value3 = Convert.ToDouble(value1 * value2);
                                // Uses the close offset on purpose, since the offset is that of
                                // unit position 0 for both ends. Example: stroke 50, current 10
                                // and open 20 give 2 * 30 = 60, so 0.6 / 1.4 + 0.143 ≈ 0.571.
                                double? openRatio = value3 / 100 / RatioBase + OriginalClosePositionRatio;

                                SetOpenPositionRatio(openRatio);

                                // Called after the close end is set.
                                // OpenPositionBeyondClosePosition inside SetOpenPositionRatio
                                // therefore already sees this run's close ratio.
                                StrokeCurrentOpenRatio = LimitedOpenPositionRatio.Value - currentPositionRatio.Value;

                                IsNewOpenSmallerThanCurrentPosition =
                                    OpenPositionRatio.Value < currentPositionRatio.Value;
                            }
                            else
                            {
                                SetOpenPositionRatio(null);

                                StrokeCurrentOpenRatio = null;

                                IsNewOpenSmallerThanCurrentPosition = false;
                            }

                            // Unlike the other modes, this stroke is signed. It falls back to the
                            // default ratio of position 0 or 100 for whichever end is missing.
                            if (LimitedClosePositionRatio != null && LimitedOpenPositionRatio != null)
                            {
                                StrokeRatio = LimitedOpenPositionRatio - LimitedClosePositionRatio;
                            }
                            else if (LimitedClosePositionRatio != null && LimitedOpenPositionRatio == null)
                            {
                                StrokeRatio = OriginalOpenPositionRatio - LimitedClosePositionRatio;
                            }
                            else if (LimitedClosePositionRatio == null && LimitedOpenPositionRatio != null)
                            {
                                StrokeRatio = LimitedOpenPositionRatio - OriginalClosePositionRatio;
                            }
                            else
                            {
                                StrokeRatio = null;
                            }
                        }

                        // The return value is discarded by the empty Subscribe. Only the property
                        // writes matter.
                        return true;
                    })
                .Subscribe()
                .DisposeWith(CompositeDisposable);

            // Recomputes the center whenever a limited end ratio or the limited current ratio
            // changes. It starts at once because all three are BehaviorSubjects.
            Observable
                .CombineLatest(
                    LimitedClosePositionRatioObs,
                    LimitedOpenPositionRatioObs,
                    LimitedCurrentPositionRatioObs,
                    (closeRatio, openRatio, currentRatio) =>
                    {
                        // Example: limited close 0.2 and open 0.6 give a center of 0.4.
                        if (closeRatio != null && openRatio != null)
                        {
                            CenterPositionRatio = (closeRatio.Value + openRatio.Value) / 2;
                        }
                        else if (closeRatio != null && currentRatio != null)
                        {
                            // With only one end known, the default ratio stands in for the other
                            // end. A known current ratio is required for this fallback.
                            CenterPositionRatio = (closeRatio.Value + OriginalOpenPositionRatio) / 2;
                        }
                        else if (openRatio != null && currentRatio != null)
                        {
                            CenterPositionRatio = (openRatio.Value + OriginalClosePositionRatio) / 2;
                        }
                        else
                        {
                            CenterPositionRatio = null;
                        }

                        return true;
                    }).Subscribe()
                .DisposeWith(CompositeDisposable);
        }



        /// <summary>
        /// Stores the raw ratio, then decides the limited value and flags. Null comparisons are
        /// lifted, so a null ratio fails every numeric test and reaches the second branch.
        /// </summary>
        private void SetClosePositionRatio(double? closePositionRatio)
        {
            ClosePositionRatio = closePositionRatio;

            // Normally 0 < ratio <= 1 counts as visible. In set-both mode a negative ratio is also
            // kept unclamped while the actual position is below -20, that is, while the current
            // marker itself is past the left edge. A ratio of exactly 0 fails both tests and lands
            // in the clamping branch.
            if ((_adjustEndPositionsViewModel.SetBothEndPositionsSelected
                && closePositionRatio < 0
                && _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Outputs.ActualPositionWithOverflow < -20)
            || closePositionRatio > 0 && closePositionRatio <= 1)
            {
                ClosePositionOutsideDisplayRange = false;
                LimitedClosePositionRatio = closePositionRatio;
                // Reads OpenPositionRatio as it is now. The result depends on whether the open
                // side was updated earlier in the same run.
                ClosePositionBeyondOpenPosition = closePositionRatio > OpenPositionRatio;
            }
            else if (closePositionRatio == null)
            {
                ClosePositionOutsideDisplayRange = false;
                LimitedClosePositionRatio = closePositionRatio;
                ClosePositionBeyondOpenPosition = closePositionRatio > OpenPositionRatio;
            }
            else
            {
                // Above 1 the marker is pinned to the right edge. Here a missing open ratio also
                // counts as "beyond", so the flag is raised even without an open end.
                if (closePositionRatio > 1)
                {
                    LimitedClosePositionRatio = 1;
                    ClosePositionBeyondOpenPosition = closePositionRatio > OpenPositionRatio || OpenPositionRatio == null;
                }
                else
                {
                    // Reached for ratios <= 0 outside the set-both exception. The marker is pinned
                    // to the left edge.
                    LimitedClosePositionRatio = 0;
                    ClosePositionBeyondOpenPosition = closePositionRatio > OpenPositionRatio;
                }
                ClosePositionOutsideDisplayRange = true;
            }
        }

        /// <summary>
        /// Mirror of SetClosePositionRatio for the open end, with the visible range 0 &lt;= ratio
        /// &lt; 1. A ratio of exactly 1 is therefore clamped and flagged outside.
        /// </summary>
        private void SetOpenPositionRatio(double? openPositionRatio)
        {
            OpenPositionRatio = openPositionRatio;

            // In set-both mode a positive ratio is kept unclamped, even above 1, while the actual
            // position is beyond 120.
            if ((_adjustEndPositionsViewModel.SetBothEndPositionsSelected
                 && openPositionRatio > 0
                && _adjustEndPositionsViewModel.PositionViewModel.PositionCalculator.Outputs.ActualPositionWithOverflow > 120)
            || (openPositionRatio >= 0 && openPositionRatio < 1))
            {
                OpenPositionOutsideDisplayRange = false;
                LimitedOpenPositionRatio = openPositionRatio;
                OpenPositionBeyondClosePosition = openPositionRatio < ClosePositionRatio;
            }
            else if (openPositionRatio == null)
            {
                OpenPositionOutsideDisplayRange = false;
                LimitedOpenPositionRatio = openPositionRatio;
                OpenPositionBeyondClosePosition = openPositionRatio < ClosePositionRatio;
            }
            else
            {
                // Below 0 the open marker is pinned left. A missing close ratio also counts as
                // "beyond".
                if (openPositionRatio < 0)
                {
                    LimitedOpenPositionRatio = 0;
                    OpenPositionBeyondClosePosition = openPositionRatio < ClosePositionRatio || ClosePositionRatio == null;
                }
                else
                {
                    LimitedOpenPositionRatio = 1;
                    OpenPositionBeyondClosePosition = openPositionRatio < ClosePositionRatio;
                }
                OpenPositionOutsideDisplayRange = true;
            }
        }

        /// <summary>
        /// Raises PropertyChanged only on an actual change, unlike the subject-backed ratio
        /// properties, which raise on every set.
        /// </summary>
        public bool OpenPositionBeyondClosePosition
        {
            get => _openPositionBeyondClosePosition;
            private set
            {
                if (value == _openPositionBeyondClosePosition)
                {
                    return;
                }

                _openPositionBeyondClosePosition = value;

                this.RaisePropertyChanged(nameof(OpenPositionBeyondClosePosition));
            }
        }

        public bool ClosePositionBeyondOpenPosition
        {
            get => _closePositionBeyondOpenPosition;
            private set
            {
                if (value == _closePositionBeyondOpenPosition)
                {
                    return;
                }

                _closePositionBeyondOpenPosition = value;

                this.RaisePropertyChanged(nameof(ClosePositionBeyondOpenPosition));
            }
        }

        /// <summary>
        /// Gives the view a star-sized grid length weighted by Overflow (0.2), the same margin used
        /// in the ratio mapping.
        /// </summary>
        public static GridLength OverflowGridLength => new GridLength(Overflow, GridUnitType.Star);
        #endregion

        #region Observable Properties

        #region Closed End Position / Open End Position and Overflow 
        /// <summary>
        /// Each set pushes the value and raises PropertyChanged, even when the value is unchanged.
        /// </summary>
        public double? ClosePositionRatio
        {
            get => _closePositionRatioSubject.GetSubject(nameof(ClosePositionRatio)).Value;
            set
            {
                _closePositionRatioSubject
                    .GetSubject(nameof(ClosePositionRatio))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> ClosePositionRatioObs =>
            _closePositionRatioSubject.GetSubject(nameof(ClosePositionRatioObs));

        public double? OpenPositionRatio
        {
            get => _openPositionRatioSubject.GetSubject(nameof(OpenPositionRatio)).Value;
            set
            {
                _openPositionRatioSubject
                    .GetSubject(nameof(OpenPositionRatio))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Each set emits to LimitedClosePositionRatioObs. That re-runs the center subscription
        /// each time SetClosePositionRatio runs.
        /// </summary>
        public double? LimitedClosePositionRatio
        {
            get => _limitedClosePositionRatioSubject.Value;
            set
            {
                _limitedClosePositionRatioSubject
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> LimitedClosePositionRatioObs =>
            _limitedClosePositionRatioSubject;

        public double? LimitedOpenPositionRatio
        {
            get => _limitedOpenPositionRatioSubject.Value;
            set
            {
                _limitedOpenPositionRatioSubject
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> LimitedOpenPositionRatioObs =>
            _limitedOpenPositionRatioSubject;

        public IObservable<double?> OpenPositionRatioObs =>
            _openPositionRatioSubject.GetSubject(nameof(OpenPositionRatioObs));

        /// <summary>
        /// Written only by the center subscription in the constructor.
        /// </summary>
        public double? CenterPositionRatio
        {
            get => _centerPositionRatioSubject.Value;
            set
            {
                _centerPositionRatioSubject
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> CenterPositionRatioObs =>
            _centerPositionRatioSubject;
        #endregion

        #region Stroke

        /// <summary>
        /// Written in all three branches of the main subscription.
        /// </summary>
        public double? StrokeRatio
        {
            get => _strokeRatioSubject.GetSubject(nameof(StrokeRatio)).Value;
            set
            {
                _strokeRatioSubject
                    .GetSubject(nameof(StrokeRatio))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> CurrentPositionRatioObs =>
    _currentPositionRatioSubject.GetSubject(nameof(CurrentPositionRatioObs));

        public IObservable<double?> StrokeRatioObs =>
            _strokeRatioSubject.GetSubject(nameof(StrokeRatioObs));
        #endregion

        #region Current Position
        public double? CurrentPositionRatio
        {
            get => _currentPositionRatioSubject.GetSubject(nameof(CurrentPositionRatio)).Value;
            set
            {
                _currentPositionRatioSubject
                    .GetSubject(nameof(CurrentPositionRatio))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The equality check stops repeated values from re-triggering the fifteen-source
        /// CombineLatest and the center subscription.
        /// </summary>
        public double? LimitedCurrentPositionRatio
        {
            get => _limitedCurrentPositionRatioSubject.Value;
            set
            {
                if (Equals(_limitedCurrentPositionRatioSubject.Value, value))
                {
                    return;
                }

                _limitedCurrentPositionRatioSubject
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> LimitedCurrentPositionRatioObs =>
            _limitedCurrentPositionRatioSubject;

        /// <summary>
        /// Its setter is private, so only the current-position subscription changes this flag.
        /// </summary>
        public bool IsCurrentPositionLimited
        {
            get => _isCurrentPositionLimited;
            private set
            {
                if (value == _isCurrentPositionLimited)
                {
                    return;
                }
                _isCurrentPositionLimited = value;
                this.RaisePropertyChanged();
            }
        }
        #endregion

        #region New End Positions

        /// <summary>
        /// Set only in the set-both branch. It keeps its last value while other modes are active.
        /// </summary>
        public double? StrokeCloseCurrentRatio
        {
            get => _strokeCloseCurrentRatioSubject.GetSubject(nameof(StrokeCloseCurrentRatio)).Value;
            set
            {
                _strokeCloseCurrentRatioSubject
                    .GetSubject(nameof(StrokeCloseCurrentRatio))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> StrokeCloseCurrentRatioObs =>
            _strokeCloseCurrentRatioSubject.GetSubject(nameof(StrokeCloseCurrentRatioObs));

        /// <summary>
        /// Set only in the set-both branch, from the limited open ratio minus the limited current
        /// ratio.
        /// </summary>
        public double? StrokeCurrentOpenRatio
        {
            get => _strokeCurrentOpenRatioSubject.GetSubject(nameof(StrokeCurrentOpenRatio)).Value;
            set
            {
                _strokeCurrentOpenRatioSubject
                    .GetSubject(nameof(StrokeCurrentOpenRatio))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<double?> StrokeCurrentOpenRatioObs =>
            _strokeCurrentOpenRatioSubject.GetSubject(nameof(StrokeCurrentOpenRatioObs));

        /// <summary>
        /// Set only in the set-both branch. It is reset to false when the close value or the
        /// current ratio is missing.
        /// </summary>
        public bool IsNewCloseGreaterThanCurrentPosition
        {
            get => _isNewCloseGreaterThanCurrentPositionSubject.GetSubject(nameof(IsNewCloseGreaterThanCurrentPosition)).Value;
            set
            {
                _isNewCloseGreaterThanCurrentPositionSubject
                    .GetSubject(nameof(IsNewCloseGreaterThanCurrentPosition))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> IsNewCloseGreaterThanCurrentPositionObs =>
            _isNewCloseGreaterThanCurrentPositionSubject.GetSubject(nameof(IsNewCloseGreaterThanCurrentPositionObs));

        /// <summary>
        /// True when the raw new open ratio lies below the limited current ratio.
        /// </summary>
        public bool IsNewOpenSmallerThanCurrentPosition
        {
            get => _isNewOpenSmallerThanCurrentPositionSubject.GetSubject(nameof(IsNewOpenSmallerThanCurrentPosition)).Value;
            set
            {
                _isNewOpenSmallerThanCurrentPositionSubject
                    .GetSubject(nameof(IsNewOpenSmallerThanCurrentPosition))
                    .OnNext(value);

                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> IsNewOpenSmallerThanCurrentPositionObs =>
            _isNewOpenSmallerThanCurrentPositionSubject.GetSubject(nameof(IsNewOpenSmallerThanCurrentPositionObs));
        #endregion 

        #region Position outside of display range 

        /// <summary>
        /// Emits and notifies only on change. The setter is public, but within this class only
        /// SetClosePositionRatio writes it.
        /// </summary>
        public bool ClosePositionOutsideDisplayRange
        {
            get => _closePositionOutsideDisplayRangeSubject.Value;
            set
            {
                if (_closePositionOutsideDisplayRangeSubject.Value == value)
                {
                    return;
                }

                _closePositionOutsideDisplayRangeSubject.OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> ClosePositionOutsideDisplayRangeObs =>
            _closePositionOutsideDisplayRangeSubject;

        /// <summary>
        /// Set true only when SetOpenPositionRatio clamps the ratio to 0 or 1.
        /// </summary>
        public bool OpenPositionOutsideDisplayRange
        {
            get => _openPositionOutsideDisplayRangeSubject.Value;
            set
            {
                if (_openPositionOutsideDisplayRangeSubject.Value == value)
                {
                    return;
                }

                _openPositionOutsideDisplayRangeSubject.OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> OpenPositionOutsideDisplayRangeObs =>
            _openPositionOutsideDisplayRangeSubject;
        #endregion

        #endregion
    }
}
