/*
 * Turns close, open and actual positions, counted in increments on a circular scale of
 * MwgResolutionIncrements steps, into a stroke length, a percentage position and overflow figures.
 * The constructor builds Inputs and Outputs and subscribes once to the latest values of six input
 * streams. On every change the selector recomputes the results and writes them into Outputs
 * through private helpers. Rotation decides which end counts upward, and a stroke may cross the
 * scale's wrap point, in which case distances go round through the resolution. When actual lies
 * outside the stroke, the percentage input decides whether it is reported as overflow past close
 * or past open, while missing inputs clear groups of outputs through three nested reset helpers.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position.Calculator;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Position
{
    /// <summary>
    /// Results are written in place from the subscription, so readers of Outputs see them change
    /// each time an input stream emits, and disposing the instance ends that subscription through
    /// the base class's CompositeDisposable.
    /// </summary>
    public class PositionCalculator:DisposableReactiveObject
    {
        /// <summary>
        /// Written only by the private helpers below; its properties accept null, which the reset
        /// helpers use to mark values that cannot be computed from the current inputs.
        /// </summary>
        public PositionCalculatorOutputs Outputs { get; }

        /// <summary>
        /// Supplies the six observables combined in the constructor, plus MwgResolutionIncrements
        /// and MaxStrokeIncrements, which the calculation reads directly at the moment of each
        /// emission.
        /// </summary>
        public PositionCalculatorInputs Inputs { get; }

        /// <summary>
        /// Highest increment a reading may hold; it stays null when no resolution is given to the
        /// constructor.
        /// </summary>
        private readonly uint? _maxAllowedMwgIncrementValue;

        /// <summary>
        /// Both arguments may be null; they are handed to Inputs, and the resolution also sets the
        /// upper limit used by the pre-validation.
        /// </summary>
        public PositionCalculator(uint? mwgResolutionIncrements, uint? maxStrokeParam)
        {
            Inputs = new PositionCalculatorInputs(mwgResolutionIncrements, maxStrokeParam);

            Outputs = new PositionCalculatorOutputs();

            if (mwgResolutionIncrements.HasValue)
            {
                // The scale runs from 0 to resolution - 1; for example a resolution of 4096 allows
                // 0..4095, so a reading of 4096 is rejected by the checks below.
                _maxAllowedMwgIncrementValue = mwgResolutionIncrements - 1;
            }

            // CombineLatest emits only after every one of the six streams has produced a value,
            // then again whenever any of them changes, passing the latest of all six to the
            // selector. The selector's bool result is discarded; all work happens as side effects
            // on Outputs, and the empty Subscribe() is what makes the chain run.
            Observable.CombineLatest(
                    Inputs.RotationObs,
                    Inputs.IncrementsCloseObs,
                    Inputs.IncrementsOpenObs,
                    Inputs.IncrementsActualObs, 
                    Inputs.ActualControlPercentagePositionObs,
                    Inputs.MaxStrokeIncrementsObs,
                    (rotation, close, open, actual, percentage, maxStroke) =>
                    {
                        #region Pre Validation

                        // Without rotation, both ends, the max stroke or the resolution no stroke
                        // can be formed, so every output, stroke included, is cleared. Actual and
                        // percentage may still be null past this point; each branch handles them
                        // with narrower resets.
                        if (!rotation.HasValue || !close.HasValue || !open.HasValue || !maxStroke.HasValue || Inputs.MwgResolutionIncrements is null)
                        {
                            ResetOutputs();

                            return false;
                        }

                        // Readings above resolution - 1 throw instead of being clamped. Because
                        // the selector throws, Rx sends the error to the Subscribe() call that has
                        // no error handler, so the exception surfaces on the emitting stream and
                        // the combined subscription ends; later input changes are no longer
                        // processed.
                        if (close.Value > _maxAllowedMwgIncrementValue)
                        {
                            throw new InvalidOperationException(
                                $"Value for CLOSE {close.Value} exceeds allowed limit of {_maxAllowedMwgIncrementValue} (MWG Resolution - 1)");
                        }

                        if (open.Value > _maxAllowedMwgIncrementValue)
                        {
                            throw new InvalidOperationException(
                                $"Value for OPEN {open.Value} exceeds allowed limit of {_maxAllowedMwgIncrementValue} (MWG Resolution - 1)");
                        }

                        // Actual may be null here; a lifted comparison with null is false, so a
                        // missing actual passes this check and is dealt with inside each branch.
                        if (actual > _maxAllowedMwgIncrementValue)
                        {
                            throw new InvalidOperationException(
                                $"Value for ACTUAL POSITION {actual.Value} exceeds allowed limit of {_maxAllowedMwgIncrementValue} (MWG Resolution - 1)");
                        }

                        #endregion


                        // Stays null unless an in-stroke branch computes it; SetPositionNoOverflow
                        // treats null as position unknown.
                        double? actualPosition = null;

                        if (rotation is not null)
                        {
                            // Four layouts are handled: clockwise with open at or above close,
                            // clockwise with open below close (wrapped), counter-clockwise with
                            // close at or above open, and counter-clockwise with close below open
                            // (wrapped). Each sets the stroke first, then either the in-stroke
                            // position or the overflow, and leaves the switch with break.
                            switch (rotation)
                            {
                                case Rotation.Clockwise:
                                {
                                    uint incrementsStroke;

                                    // Clockwise without wrap: the stroke is the plain distance,
                                    // for example close 100 and open 900 give a stroke of 800.
                                    if (open.Value >= close.Value)
                                    {
                                        incrementsStroke = open.Value - close.Value;

                                        Outputs.IncrementsStroke = incrementsStroke;
                                        // Stroke validity depends only on the two ends, so it is
                                        // set before actual is looked at and survives a missing
                                        // actual reading.
                                        Outputs.IsActualStrokeValid = incrementsStroke <= Inputs.MaxStrokeIncrements;

                                        #region No Overflow

                                        // With no actual reading the stroke and its validity are
                                        // kept and everything derived from actual is cleared.
                                        if (actual is null)
                                        {
                                            ResetOutputsDependingOnActualValue();
                                            break;
                                        }

                                        // Inside the stroke, for example close 100, open 900,
                                        // actual 500: 400 increments from close, 400 to open,
                                        // position 400 / 800 * 100 = 50 %.
                                        if (close <= actual && actual <= open)
                                        {
                                            uint actualIncrementsIfActualIsClose = actual.Value - close.Value;
                                            uint actualIncrementsIfActualIsOpen = open.Value - actual.Value;

                                            // Sign convention for the relative offsets: the offset
                                            // from close is positive inside the stroke and the
                                            // distance to open is stored negated.
                                            long actualIncrementsRelativeToClose = actualIncrementsIfActualIsClose;
                                            long actualIncrementsRelativeToOpen = -actualIncrementsIfActualIsOpen;

                                            SetActualIncrementsStrokes(actualIncrementsIfActualIsClose,
                                                actualIncrementsIfActualIsOpen);

                                            // When close equals open the stroke is zero and the
                                            // reading sits on both ends; it is reported as 100 %
                                            // here rather than divided by zero.
                                            if (incrementsStroke > 0)
                                            {
                                                actualPosition = (double)actualIncrementsIfActualIsClose / incrementsStroke * 100;
                                            }
                                            else
                                            {
                                                actualPosition = 100;
                                            }

                                            SetPositionNoOverflow(actualPosition, actualIncrementsRelativeToClose, actualIncrementsRelativeToOpen);

                                            // An in-stroke reading never reaches the overflow
                                            // section; this break ends the clockwise case.
                                            break;
                                        }

                                        // Outside the stroke the two per-end distances are still
                                        // set, measuring round the wrap where needed. With close
                                        // 100, open 900, actual 950, resolution 4096: 850 from
                                        // close and 900 + 4096 - 950 = 4046 to open.
                                        if (actual.Value > open.Value)
                                        {
                                            uint incrementsStrokeIfActualIsClose = actual.Value - close.Value;
                                            uint incrementsStrokeIfActualIsOpen = open.Value +
                                                                                 Inputs.MwgResolutionIncrements.Value -
                                                                                 actual.Value;

                                            SetActualIncrementsStrokes(incrementsStrokeIfActualIsClose,
                                                incrementsStrokeIfActualIsOpen);
                                        }
                                        else if (actual.Value < close.Value)
                                        {
                                            // Below close the distance from close goes round the
                                            // wrap point: actual 50 gives 50 + 4096 - 100 = 4046
                                            // from close and 900 - 50 = 850 to open.
                                            uint incrementsStrokeIfActualIsClose = actual.Value +
                                                                                   Inputs
                                                                                       .MwgResolutionIncrements.Value -
                                                                                   close.Value;

                                            uint incrementsStrokeIfActualIsOpen = open.Value - actual.Value;


                                            SetActualIncrementsStrokes(incrementsStrokeIfActualIsClose,
                                                incrementsStrokeIfActualIsOpen);
                                        }

                                        #endregion
                                        #region Overflow

                                        // Without the percentage input the overflow side cannot be
                                        // chosen, so only position and overflow outputs are
                                        // cleared; the per-end distances just set are kept.
                                        if (percentage is null)
                                        {
                                            ResetOutputsDependingOnActualPercentagePosition();
                                            break;
                                        }

                                        // The percentage input picks the side: 50 or less is taken
                                        // as overflow past close, above 50 as overflow past open.
                                        // With a zero stroke, actual below close also selects the
                                        // close side.
                                        if (percentage <= 50 || (incrementsStroke == 0 && actual < close))
                                        {
                                            // Distance beyond close, going round the wrap when
                                            // actual lies above close; for example close 100 and
                                            // actual 50 give 50 increments.
                                            uint overflowCloseIncrements = actual <= close
                                                ? close.Value - actual.Value
                                                : close.Value + Inputs.MwgResolutionIncrements.Value - actual.Value;

                                            long actCloseInc1 =
                                                -overflowCloseIncrements;

                                            // Computed in long because actual - open would
                                            // underflow as uint; on the close side both relative
                                            // offsets come out negative, for example actual 50
                                            // gives 50 - 900 = -850.
                                            long actOpenInc1 = actual <= open ? 
                                                (long)actual.Value - open.Value:
                                                (long)actual.Value-Inputs.MwgResolutionIncrements.Value - open.Value;
                                            // Overflow percent is measured against the stroke: 50
                                            // beyond close with an 800 stroke gives 6.25, which
                                            // SetOverflowClose turns into a position with overflow
                                            // of -6.25. A zero stroke passes a fixed 20 instead of
                                            // dividing.
                                            SetOverflowClose(overflowCloseIncrements,
                                                incrementsStroke > 0
                                                    ? overflowCloseIncrements / (double)incrementsStroke * 100
                                                    : 20,
                                                actCloseInc1, actOpenInc1);
                                        }
                                        else if (percentage > 50 || (incrementsStroke == 0 && actual > open))
                                        {
                                            // Distance beyond open, going round the wrap when
                                            // actual lies below open. Example close 100, open 900,
                                            // actual 950, percentage 80: 50 beyond open, overflow
                                            // 50 / 800 * 100 = 6.25, position with overflow
                                            // 106.25.
                                            uint overflowOpenIncrements = actual >= open? actual.Value - open.Value : Inputs.MwgResolutionIncrements.Value+actual.Value-open.Value;

                                            // Long arithmetic avoids uint underflow; with actual
                                            // 950 the offset from close is 850, and an actual
                                            // below close is measured round the wrap.
                                            long actCloseInc = actual >= close ? (long)actual.Value - close.Value : (long)Inputs.MwgResolutionIncrements.Value+actual.Value-close.Value;

                                            long actOpenInc = overflowOpenIncrements;

                                            SetOverflowOpen(
                                                overflowOpenIncrements,
                                                incrementsStroke > 0
                                                    ? overflowOpenIncrements / (double)incrementsStroke * 100
                                                    : 20,
                                                actCloseInc, actOpenInc);
                                        }

                                        #endregion

                                        // Ends the unwrapped clockwise case so the wrapped code
                                        // below runs only when open is below close.
                                        break;
                                    }

                                    #region Rotation CW with open<close

                                    // Clockwise with open below close: the stroke crosses the wrap
                                    // point, for example resolution 4096, close 3900, open 200
                                    // gives 4096 - 3900 + 200 = 396.
                                    incrementsStroke = Inputs.MwgResolutionIncrements.Value - close.Value + open.Value;

                                    Outputs.IncrementsStroke = incrementsStroke;
                                    // As in the unwrapped case, validity is set before actual is
                                    // examined.
                                    Outputs.IsActualStrokeValid = incrementsStroke <= Inputs.MaxStrokeIncrements;

                                    #region No Overflow

                                    if (actual is null)
                                    {
                                        ResetOutputsDependingOnActualValue();
                                        break;
                                    }

                                    // In a wrapped stroke a reading is inside when it is at or
                                    // past close or at or before open. With actual 4000: 100 from
                                    // close, 200 + 4096 - 4000 = 296 to open, position 100 / 396 *
                                    // 100 ≈ 25.25 %. With actual 100: 4096 - 3900 + 100 = 296 from
                                    // close, 100 to open, about 74.75 %.
                                    if (actual >= close || actual <= open)
                                    {
                                        uint incrementStrokeClose;
                                        uint incrementStrokeOpen;

                                        if (actual >= close)
                                        {
                                            incrementStrokeClose = actual.Value - close.Value;
                                            incrementStrokeOpen = open.Value + Inputs.MwgResolutionIncrements.Value -
                                                                  actual.Value;

                                            // A zero stroke cannot occur through this formula
                                            // unless open + resolution equals close, but the guard
                                            // still reports 100 % rather than dividing by zero.
                                            actualPosition = incrementsStroke > 0
                                                ? (double)incrementStrokeClose / incrementsStroke * 100
                                                : 100;
                                        }
                                        else
                                        {
                                            incrementStrokeClose = actual.Value +
                                                                   Inputs.MwgResolutionIncrements.Value -
                                                                   close.Value;
                                            incrementStrokeOpen = open.Value - actual.Value;

                                            actualPosition = incrementsStroke > 0
                                                ? (double)incrementStrokeClose / incrementsStroke * 100
                                                : 100;
                                        }


                                        long actualIncrementsRelativeToClose = incrementStrokeClose;
                                        long actualIncrementsRelativeToOpen = -incrementStrokeOpen;

                                        SetActualIncrementsStrokes(incrementStrokeClose,
                                            incrementStrokeOpen);

                                        SetPositionNoOverflow(actualPosition, actualIncrementsRelativeToClose, actualIncrementsRelativeToOpen);

                                        break;
                                    }

                                    // Otherwise actual lies strictly between open and close, the
                                    // gap the stroke does not cover, and both distances go round
                                    // the wrap; actual 2000 gives 2000 + 4096 - 3900 = 2196 from
                                    // close and 200 + 4096 - 2000 = 2296 to open.
                                    uint incrementStrokeIfActualIsClose = actual.Value +
                                                                          Inputs.MwgResolutionIncrements.Value - close.Value;
                                    uint incrementStrokeIfActualIsOpen = open.Value +
                                                                         Inputs.MwgResolutionIncrements.Value - actual.Value;

                                    SetActualIncrementsStrokes(incrementStrokeIfActualIsClose,
                                        incrementStrokeIfActualIsOpen);

                                    #endregion

                                    #region Overflow

                                    // Same rule as the unwrapped branch: a missing percentage
                                    // clears only position and overflow outputs.
                                    if (percentage is null)
                                    {
                                        ResetOutputsDependingOnActualPercentagePosition();
                                        break;
                                    }

                                    if (percentage <= 50 || (incrementsStroke == 0 && actual < close))
                                    {
                                        // Actual lies between open and close here, so close -
                                        // actual does not underflow; actual 2000 gives 1900 beyond
                                        // close.
                                        uint overflowIncrementsClose = close.Value - actual.Value;

                                        long actCloseInc2 =
                                            -overflowIncrementsClose;

                                        // The open-side offset goes round the wrap and is negated:
                                        // actual 2000 gives -(4096 - 2000 + 200) = -2296.
                                        long actOpenInc2 = -(Inputs.MwgResolutionIncrements.Value -
                                                                   actual.Value + open.Value);

                                        SetOverflowClose(overflowIncrementsClose,
                                            incrementsStroke > 0
                                                ? overflowIncrementsClose / (double)incrementsStroke *
                                                  100
                                                : 20,
                                            actCloseInc2, actOpenInc2);
                                    }
                                    else if (percentage > 50 || (incrementsStroke == 0 && actual > open))
                                    {
                                        // Actual is above open here, so this does not underflow;
                                        // actual 2000 with percentage 60 gives 1800 beyond open
                                        // and 1800 / 396 * 100 ≈ 454.5 % overflow.
                                        uint overflowIncrementsOpen = actual.Value -
                                                                      open.Value;

                                        // Offset from close goes round the wrap: 4096 - 3900 +
                                        // 2000 = 2196.
                                        long actCloseInc3 = Inputs.MwgResolutionIncrements.Value-close.Value+actual.Value;

                                        long actOpenInc3 = overflowIncrementsOpen;

                                        SetOverflowOpen(overflowIncrementsOpen,
                                            incrementsStroke > 0
                                                ? overflowIncrementsOpen / (double)incrementsStroke * 100
                                                : 20,
                                            actCloseInc3, actOpenInc3);
                                    }

                                    #endregion

                                    #endregion

                                    break;
                                }

                                // Counter-clockwise mirrors clockwise with close at the higher
                                // increment; close 900 and open 100 give a stroke of 800.
                                case Rotation.CounterClockwise:
                                {
                                    uint incrementsStroke;

                                    if (close >= open)
                                    {
                                        incrementsStroke = close.Value - open.Value;

                                        Outputs.IncrementsStroke = incrementsStroke;
                                        Outputs.IsActualStrokeValid = incrementsStroke <= Inputs.MaxStrokeIncrements;

                                        #region No Overflow

                                        // Missing actual keeps only stroke and validity, as in the
                                        // clockwise branches.
                                        if (actual is null)
                                        {
                                            ResetOutputsDependingOnActualValue();
                                            break;
                                        }


                                        // Position is still measured from close, so it is 0 % at
                                        // close and 100 % at open. With actual 300: 600 from
                                        // close, 200 from open, position 600 / 800 * 100 = 75 %.
                                        if (open <= actual && actual <= close)
                                        {
                                            uint actualIncrementsIfActualIsClose = close.Value - actual.Value;
                                            uint actualIncrementsIfActualIsOpen = actual.Value - open.Value;

                                            long actualIncrementsRelativeToClose = actualIncrementsIfActualIsClose;
                                            long actualIncrementsRelativeToOpen = -actualIncrementsIfActualIsOpen;

                                            SetActualIncrementsStrokes(actualIncrementsIfActualIsClose,
                                                actualIncrementsIfActualIsOpen);

                                            if (incrementsStroke > 0)
                                            {
                                                actualPosition =
                                                    (double)actualIncrementsIfActualIsClose / incrementsStroke * 100;
                                            }
                                            else
                                            {
                                                // A zero stroke is reported as 0 % in this
                                                // direction, where clockwise reports 100 %.
                                                actualPosition = 0;
                                            }

                                            SetPositionNoOverflow(actualPosition, actualIncrementsRelativeToClose, actualIncrementsRelativeToOpen);

                                            break;
                                        }

                                        // Below open the open distance goes round the wrap: actual
                                        // 50 gives 850 from close and 4096 - 100 + 50 = 4046 from
                                        // open.
                                        if (actual.Value < open.Value)
                                        {
                                            uint incrementsStrokeIfActualIsClose = close.Value - actual.Value;
                                            uint incrementsStrokeIfActualIsOpen = Inputs.MwgResolutionIncrements.Value -
                                                                                  open.Value + actual.Value;

                                            SetActualIncrementsStrokes(incrementsStrokeIfActualIsClose,
                                                incrementsStrokeIfActualIsOpen);
                                        }
                                        else if (actual.Value > close.Value)
                                        {
                                            // Above close the close distance goes round the wrap:
                                            // actual 950 gives 4096 - 950 + 900 = 4046 from close
                                            // and 850 from open.
                                            uint incrementsStrokeIfActualIsClose = Inputs.MwgResolutionIncrements.Value -
                                                                                  actual.Value + close.Value;
                                            uint incrementsStrokeIfActualIsOpen = actual.Value - open.Value;

                                            SetActualIncrementsStrokes(incrementsStrokeIfActualIsClose,
                                                incrementsStrokeIfActualIsOpen);
                                        }

                                        #endregion

                                        #region Overflow

                                        if (percentage is null)
                                        {
                                            ResetOutputsDependingOnActualPercentagePosition();
                                            break;
                                        }

                                        // Mirror of the clockwise choice; with a zero stroke,
                                        // actual above close selects the close side. Actual 950
                                        // with percentage 30 gives 50 beyond close and 6.25 %
                                        // overflow.
                                        if (percentage <= 50 || (incrementsStroke == 0 && actual > close))
                                        {
                                            uint overflowCloseIncrements = actual >= close? actual.Value - close.Value :Inputs.MwgResolutionIncrements.Value - close.Value + actual.Value;

                                            long actCloseInc1 = -overflowCloseIncrements;

                                            // Open-side offset is negative on this side: actual
                                            // 950 gives 100 - 950 = -850, and an actual below open
                                            // goes round the wrap.
                                            long actOpenInc1 = actual >= open ?(long)open.Value-actual.Value :- (Inputs.MwgResolutionIncrements.Value -
                                                open.Value + actual.Value);

                                            SetOverflowClose(overflowCloseIncrements,
                                                incrementsStroke > 0
                                                    ? overflowCloseIncrements / (double)incrementsStroke *
                                                      100
                                                    : 20,
                                                actCloseInc1, actOpenInc1);
                                        }
                                        else if (percentage > 50 || (incrementsStroke == 0 && actual < open))
                                        {
                                            // Actual 50 with percentage 70 gives 50 beyond open,
                                            // 900 - 50 = 850 from close and 50 / 800 * 100 = 6.25
                                            // % overflow.
                                            uint overflowOpenIncrements = actual <= open 
                                                ? open.Value - actual.Value 
                                                : Inputs.MwgResolutionIncrements.Value - actual.Value + open.Value;

                                            long actCloseInc2 = actual <= close ?
                                                close.Value - actual.Value:
                                                Inputs.MwgResolutionIncrements.Value -actual.Value+close.Value;

                                            long actOpenInc2 = overflowOpenIncrements;

                                            SetOverflowOpen(overflowOpenIncrements,
                                                incrementsStroke > 0
                                                    ? overflowOpenIncrements / (double)incrementsStroke * 100
                                                    : 20,
                                                actCloseInc2, actOpenInc2);
                                        }

                                        #endregion

                                        break;
                                    }

                                    #region Rotation CCW with open>close

                                    // Counter-clockwise with close below open crosses the wrap:
                                    // resolution 4096, open 3900, close 200 gives 4096 - 3900 +
                                    // 200 = 396.
                                    incrementsStroke = Inputs.MwgResolutionIncrements.Value - open.Value + close.Value;

                                    Outputs.IncrementsStroke = incrementsStroke;
                                    Outputs.IsActualStrokeValid = incrementsStroke <= Inputs.MaxStrokeIncrements;

                                    #region No Overflow

                                    if (actual is null)
                                    {
                                        ResetOutputsDependingOnActualValue();
                                        break;
                                    }

                                    // With actual 4000: 4096 - 4000 + 200 = 296 from close, 100
                                    // from open, position ≈ 74.75 %. With actual 100: 100 from
                                    // close, 4096 - 3900 + 100 = 296 from open, ≈ 25.25 %.
                                    if (actual >= open || actual <= close)
                                    {
                                        uint incrementStrokeClose;
                                        uint incrementStrokeOpen;

                                        if (actual >= open)
                                        {
                                            incrementStrokeClose = Inputs.MwgResolutionIncrements.Value -
                                                                   actual.Value + close.Value;
                                            incrementStrokeOpen = actual.Value - open.Value;

                                            actualPosition = incrementsStroke > 0
                                                ? (double)incrementStrokeClose / incrementsStroke * 100
                                                : 0;
                                        }
                                        else
                                        {
                                            incrementStrokeClose = close.Value - actual.Value;
                                            incrementStrokeOpen = Inputs.MwgResolutionIncrements.Value - open.Value +
                                                                  actual.Value;

                                            // With a zero stroke this branch yields null, which
                                            // makes SetPositionNoOverflow clear the position and
                                            // overflow outputs instead of reporting 0 %.
                                            actualPosition = incrementsStroke > 0
                                                ? (double)incrementStrokeClose / incrementsStroke * 100
                                                : null;
                                        }

                                        long actualIncrementsRelativeToClose = incrementStrokeClose;
                                        long actualIncrementsRelativeToOpen = -incrementStrokeOpen;

                                        SetActualIncrementsStrokes(incrementStrokeClose,
                                            incrementStrokeOpen);

                                        SetPositionNoOverflow(actualPosition, actualIncrementsRelativeToClose, actualIncrementsRelativeToOpen);

                                        break;
                                    }

                                    // Actual between close and open, outside the stroke: actual
                                    // 2000 gives 4096 - 2000 + 200 = 2296 from close and 4096 -
                                    // 3900 + 2000 = 2196 from open.
                                    uint incrementStrokeIfActualIsClose = Inputs.MwgResolutionIncrements.Value -
                                                                          actual.Value + close.Value;
                                    uint incrementStrokeIfActualIsOpen = Inputs.MwgResolutionIncrements.Value -
                                                                         open.Value + actual.Value;

                                    SetActualIncrementsStrokes(incrementStrokeIfActualIsClose,
                                        incrementStrokeIfActualIsOpen);

                                    #endregion

                                    #region Overflow

                                    if (percentage is null)
                                    {
                                        ResetOutputsDependingOnActualPercentagePosition();
                                        break;
                                    }


                                    // Actual lies between close and open here, so actual - close
                                    // does not underflow; actual 2000 gives 1800 beyond close.
                                    if (percentage <= 50 || (incrementsStroke == 0 && actual > close))
                                    {
                                        uint overflowCloseIncrements =
                                            actual.Value - close.Value;

                                        long actCloseInc1 =
                                            -overflowCloseIncrements;

                                        // Open-side offset goes round the wrap and is negated:
                                        // actual 2000 gives -(4096 - 3900 + 2000) = -2196.
                                        long actOpenInc1 = -(Inputs.MwgResolutionIncrements.Value -
                                                                   open.Value + actual.Value);


                                        SetOverflowClose(overflowCloseIncrements,
                                            incrementsStroke > 0
                                                ? overflowCloseIncrements / (double)incrementsStroke * 100
                                                : 20,
                                            actCloseInc1, actOpenInc1);
                                    }
                                    else if (percentage > 50 || (incrementsStroke == 0 && actual < open))
                                    {
                                        // Open is above actual here, so actual 2000 gives 1900
                                        // beyond open.
                                        uint overflowOpenIncrements = open.Value - actual.Value;

                                        // Offset from close goes round the wrap: 200 + 4096 - 2000
                                        // = 2296.
                                        long actCloseInc2 =close.Value+Inputs.MwgResolutionIncrements.Value -
                                                           actual.Value;
                                        long actOpenInc2 = overflowOpenIncrements;

                                        SetOverflowOpen(overflowOpenIncrements,
                                            incrementsStroke > 0
                                                ? overflowOpenIncrements / (double)incrementsStroke * 100
                                                : 20,
                                            actCloseInc2, actOpenInc2);
                                    }

                                    #endregion

                                    #endregion

                                    break;
                                }

                                // Only the two Rotation values are handled; any other value throws
                                // and, like the limit checks, ends the subscription.
                                default:
                                    throw new ArgumentOutOfRangeException(nameof(rotation), rotation, null);
                            }
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException(nameof(rotation), rotation, null);
                        }

                        // The return value is discarded by the pipeline; Outputs already hold the
                        // result.
                        return false;
                    })
                .Subscribe()
                .DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Stores two per-end distances and flags each as valid only when it does not exceed
        /// MaxStrokeIncrements; for example 850 against a maximum of 800 is flagged invalid.
        /// </summary>
        private void SetActualIncrementsStrokes (uint actualIncrementsStrokeIfActualIsOpen, uint actualIncrementsStrokeIfActualIsClose)
        {
            Outputs.ActualIncrementsStrokeIfActualIsOpen = actualIncrementsStrokeIfActualIsOpen;
            Outputs.IsActualIncrementsStrokeValidIfActualIsOpen = actualIncrementsStrokeIfActualIsOpen <= Inputs.MaxStrokeIncrements;

            Outputs.ActualIncrementsStrokeIfActualIsClose = actualIncrementsStrokeIfActualIsClose;
            Outputs.IsActualIncrementsStrokeValidIfActualIsClose = actualIncrementsStrokeIfActualIsClose <= Inputs.MaxStrokeIncrements;
        }

        /// <summary>
        /// Pins ActualPosition at 100 and puts the overflow on top for ActualPositionWithOverflow,
        /// so 6.25 gives 106.25. Close-side overflow is set to 0, not null, so readers see a
        /// definite no-overflow on that side. Every caller passes relative offsets that are zero or
        /// positive.
        /// </summary>
        private void SetOverflowOpen(uint overflowOpenIncrements,double? overflowOpenPercent, long actualIncrementsRelativeToClose, long actualIncrementsRelativeToOpen)
        {
            if (overflowOpenPercent.HasValue)
            {
                Outputs.ActualPosition = 100;
                Outputs.ActualPositionWithOverflow = 100 + overflowOpenPercent;
            }
            else
            {
                Outputs.ActualPosition = null;
                Outputs.ActualPositionWithOverflow = null;
            }
            Outputs.IsOverflowClose = false;
            Outputs.IsOverflowOpen = true;

            Outputs.IncrementsOverflowClose = 0;
            Outputs.OverflowClose = 0;

            Outputs.IncrementsOverflowOpen = overflowOpenIncrements;
            Outputs.OverflowOpen = overflowOpenPercent;

            Outputs.ActualIncrementsStrokeRelativeToClose = actualIncrementsRelativeToClose;
            Outputs.ActualIncrementsStrokeRelativeToOpen = actualIncrementsRelativeToOpen;
        }

        /// <summary>
        /// Mirror of SetOverflowOpen: ActualPosition is pinned at 0 and ActualPositionWithOverflow
        /// is the negated overflow, so 6.25 gives -6.25; open-side overflow is set to 0 and the
        /// callers pass negative offsets.
        /// </summary>
        private void SetOverflowClose(uint overflowCloseIncrements, double? overflowClosePercent, long actualIncrementsRelativeToClose, long actualIncrementsRelativeToOpen)
        {
            if (overflowClosePercent.HasValue)
            {
                Outputs.ActualPosition = 0;
                Outputs.ActualPositionWithOverflow = -overflowClosePercent;
            }
            else
            {
                Outputs.ActualPosition = null;
                Outputs.ActualPositionWithOverflow = null;
            }

            Outputs.IsOverflowClose = true;

            Outputs.IsOverflowOpen = false;

            Outputs.IncrementsOverflowClose = overflowCloseIncrements;
            Outputs.OverflowClose = overflowClosePercent;

            Outputs.IncrementsOverflowOpen = 0;
            Outputs.OverflowOpen = 0;

            Outputs.ActualIncrementsStrokeRelativeToClose = actualIncrementsRelativeToClose;
            Outputs.ActualIncrementsStrokeRelativeToOpen = actualIncrementsRelativeToOpen;
        }

        /// <summary>
        /// With a value, position and position-with-overflow are equal and all overflow outputs are
        /// 0 or false; a null position clears them to null instead. The relative offsets are
        /// written in both cases.
        /// </summary>
        private void SetPositionNoOverflow(double? actualPosition, long actualIncrementsRelativeToClose,long actualIncrementsRelativeToOpen)
        {
            if (actualPosition.HasValue)
            {
                Outputs.ActualPosition = actualPosition;
                Outputs.ActualPositionWithOverflow = actualPosition;
                Outputs.IsOverflowClose = false;
                Outputs.IsOverflowOpen = false;

                Outputs.OverflowClose = 0;
                Outputs.OverflowOpen = 0;
                Outputs.IncrementsOverflowOpen = 0;
                Outputs.IncrementsOverflowClose = 0;
            }
            else
            {
                Outputs.ActualPosition = null;
                Outputs.ActualPositionWithOverflow = null;
                Outputs.IsOverflowClose = null;
                Outputs.IsOverflowOpen = null;
                Outputs.OverflowClose = null;
                Outputs.OverflowOpen = null;
                Outputs.IncrementsOverflowOpen = null;
                Outputs.IncrementsOverflowClose = null;
            }


            Outputs.ActualIncrementsStrokeRelativeToClose = actualIncrementsRelativeToClose;
            Outputs.ActualIncrementsStrokeRelativeToOpen = actualIncrementsRelativeToOpen;
        }


        /// <summary>
        /// The three resets are nested: each clears its own outputs and calls the narrower one, so
        /// this clears everything, including the stroke and its validity.
        /// </summary>
        private void ResetOutputs()
        {
            ResetOutputsDependingOnActualValue();

            Outputs.IncrementsStroke = null;
            Outputs.IsActualStrokeValid = null;
        }

        /// <summary>
        /// Keeps only the stroke and its validity, which depend on close and open alone, and clears
        /// every value derived from actual.
        /// </summary>
        private void ResetOutputsDependingOnActualValue()
        {
            ResetOutputsDependingOnActualPercentagePosition();

            Outputs.ActualIncrementsStrokeIfActualIsOpen = null;
            Outputs.IsActualIncrementsStrokeValidIfActualIsOpen = null;
            Outputs.ActualIncrementsStrokeIfActualIsClose = null;
            Outputs.IsActualIncrementsStrokeValidIfActualIsClose = null;

            Outputs.IncrementsOverflowClose = null;
            Outputs.IncrementsOverflowOpen = null;

            Outputs.ActualIncrementsStrokeRelativeToClose = null;
            Outputs.ActualIncrementsStrokeRelativeToOpen = null;
        }

        /// <summary>
        /// Narrowest reset: clears position and overflow flags and percents but leaves overflow
        /// increments, per-end distances and relative offsets as they are.
        /// </summary>
        private void ResetOutputsDependingOnActualPercentagePosition()
        {
            Outputs.ActualPosition = null;
            Outputs.IsOverflowClose = null;
            Outputs.IsOverflowOpen = null;
            Outputs.OverflowClose = null;
            Outputs.OverflowOpen = null;
            Outputs.ActualPositionWithOverflow = null;
        }
    }
}
