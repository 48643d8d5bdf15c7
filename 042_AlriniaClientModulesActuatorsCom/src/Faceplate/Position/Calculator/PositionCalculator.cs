/*
 * Turns raw counts on a circular increment scale (0 up to resolution − 1) into a stroke length, a
 * 0–100 position percentage, overflow amounts beyond either end count, and signed distances to the
 * CLOSE and OPEN counts. PositionCalculator combines the latest values of six streams from
 * PositionCalculatorInputs and, on each change, writes its results straight into
 * PositionCalculatorOutputs; the selector's return value is ignored. The work branches on rotation
 * direction, then on whether the travel from CLOSE to OPEN wraps past zero, then on where the
 * actual count lies. Missing inputs clear outputs at three nested levels, and counts beyond the
 * resolution throw.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position.Calculator
{
    /// <summary>
    /// Outputs are only ever written here, never read back, so a field left untouched on a given
    /// path keeps whatever the previous emission left in it.
    /// </summary>
    public class PositionCalculator : DisposableReactiveObject
    {
        /// <summary>
        /// Largest raw count the sensor scale allows, resolution − 1, because counts start at 0 and
        /// wrap at the resolution; resolution 4096 gives 4095. It stays null without a resolution,
        /// and a lifted comparison against null is false, so the range checks in the selector then
        /// never throw.
        /// </summary>
        readonly uint? _maxAllowedMwgIncrementValue;

        /// <summary>
        /// Written by the selector and by the Set and Reset helpers below.
        /// </summary>
        public PositionCalculatorOutputs Outputs { get; }

        /// <summary>
        /// Supplies the six observables combined in the constructor, plus the
        /// MwgResolutionIncrements and MaxStrokeIncrements values that the selector reads
        /// synchronously on each run.
        /// </summary>
        public PositionCalculatorInputs Inputs { get; }

        /// <summary>
        /// Inputs is built from both arguments before the subscription, so the observables exist
        /// when CombineLatest attaches to them.
        /// </summary>
        public PositionCalculator(uint? mwgResolutionIncrements, uint? maxStrokeParam)
        {
            this.Inputs = new PositionCalculatorInputs(mwgResolutionIncrements, maxStrokeParam);
            this.Outputs = new PositionCalculatorOutputs();

            if (mwgResolutionIncrements.HasValue)
            {
                // With resolution 4096 the limit is 4095.
                this._maxAllowedMwgIncrementValue = mwgResolutionIncrements - 1;
            }

            // CombineLatest stays silent until each of the six streams has produced a value, then
            // reruns the selector on every later change to any one of them, passing the latest
            // value of all six. The selector is used only for its side effects on Outputs, and the
            // argument-less Subscribe discards its bool result.
            Observable
                .CombineLatest(
                    this.Inputs.RotationObs,
                    this.Inputs.IncrementsCloseObs,
                    this.Inputs.IncrementsOpenObs,
                    this.Inputs.IncrementsActualObs,
                    this.Inputs.ActualControlPercentagePositionObs,
                    this.Inputs.MaxStrokeIncrementsObs,
                    (rotation, close, open, actual, percentage, maxStroke) =>
                    {
                        // Rotation, both end counts, the max stroke value and the resolution are
                        // needed for any result, so a missing one clears every output. Actual and
                        // percentage may still be null here; they are checked later, which lets
                        // the stroke outputs be produced without them.
                        if (!rotation.HasValue || !close.HasValue || !open.HasValue || !maxStroke.HasValue || !Inputs.MwgResolutionIncrements.HasValue)
                        {
                            ResetOutputs();
                            return false;
                        }

                        // An exception thrown inside the selector reaches OnError and ends the
                        // combined sequence; Subscribe without an error handler rethrows it, and
                        // later input changes no longer update Outputs.
                        if (close.Value > this._maxAllowedMwgIncrementValue)
                        {
                            throw new InvalidOperationException($"Value for CLOSE {close.Value} exceeds allowed limit of {_maxAllowedMwgIncrementValue} (MWG Resolution - 1)");
                        }

                        if (open.Value > this._maxAllowedMwgIncrementValue)
                        {
                            throw new InvalidOperationException($"Value for OPEN {open.Value} exceeds allowed limit of {_maxAllowedMwgIncrementValue} (MWG Resolution - 1)");
                        }

                        // actual is still nullable here, and a null actual makes the lifted
                        // comparison false, so only a present value above the limit throws.
                        if (actual > this._maxAllowedMwgIncrementValue)
                        {
                            throw new InvalidOperationException($"Value for ACTUAL POSITION {actual.Value} exceeds allowed limit of {_maxAllowedMwgIncrementValue} (MWG Resolution - 1)");
                        }

                        // stroke is the CLOSE-to-OPEN travel in raw counts. positionPercentage
                        // stays null unless an in-range branch sets it.
                        uint stroke;
                        double? positionPercentage = null;
                        // Each direction has two layouts: the travel lies between the two counts
                        // without crossing zero, or it wraps through the resolution boundary.
                        // Distances follow the rotation direction and add the resolution whenever
                        // the path crosses zero.
                        switch (rotation)
                        {
                            case Rotation.Clockwise:
                                if (open.Value >= close.Value) //OPEN on the right side of the close. CLOCKWISE is open->close
                                {
                                    // Non-wrapping clockwise layout with counts rising from CLOSE
                                    // to OPEN: CLOSE 100 and OPEN 600 give a stroke of 500.
                                    stroke = open.Value - close.Value;

                                    //PS00439432 - there seems to be a validation error because actual stroke is 0 while number of mwg increments is actually bigger than 0
                                    //2625 > 120
                                    //actual stroke value is a millimeter one while mwg resolution increment doesn't correspond to milimeter units
                                    Outputs.IncrementsStroke = stroke;
                                    // Validity uses the Inputs.MaxStrokeIncrements property as
                                    // read at this moment, not the maxStroke argument checked
                                    // above.
                                    Outputs.IsActualStrokeValid = stroke <= this.Inputs.MaxStrokeIncrements;

                                    // Stroke outputs are kept, and everything derived from the
                                    // actual count is cleared.
                                    if (!actual.HasValue)
                                    {
                                        ResetOutputsDependingOnActualValue();
                                        return false;
                                    }

                                    if (close.Value <= actual.Value && actual.Value <= open.Value) //actual between close and open
                                    {
                                        // Worked case with CLOSE 100, OPEN 600 and actual 350: 250
                                        // counts from CLOSE and 250 to OPEN, so the position is
                                        // 250 / 500 × 100 = 50 %.
                                        var actualIncrementsStrokeIfActualIsClose = actual.Value - close.Value;
                                        uint actualIncrementsStrokeIfActualIsOpen = open.Value - actual.Value;

                                        var actualIncrementsStrokeRelativeToClose =
                                            (long) actualIncrementsStrokeIfActualIsClose;

                                        // Negating a uint yields a long in C#, so this is −250 in
                                        // the example and not a wrapped unsigned value. Signs
                                        // follow one rule throughout: distance to CLOSE is
                                        // positive on the OPEN side of CLOSE and negative past it,
                                        // and distance to OPEN is negative on the CLOSE side of
                                        // OPEN and positive past it.
                                        var actualIncrementsStrokeRelativeToOpen =
                                            -actualIncrementsStrokeIfActualIsOpen;

                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);

                                        // When CLOSE equals OPEN the stroke is zero, and this
                                        // clockwise case reports 100 % instead of dividing.
                                        if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                        {
                                            positionPercentage = (double) actualIncrementsStrokeIfActualIsClose / stroke * 100.0;
                                        }
                                        else
                                        {
                                            positionPercentage = 100;
                                        }

                                        // Sets the in-range position and zeroes all overflow
                                        // fields.
                                        SetPositionNoOverflow(positionPercentage, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                    else if (actual > open.Value) //actual on the right of open
                                    {
                                        // Past OPEN the distance from CLOSE is direct, and the
                                        // distance to OPEN is measured forward round the circle.
                                        // With resolution 4096 and actual 700 these are 600 and
                                        // 600 + 4096 − 700 = 3996. No position percentage is set
                                        // here.
                                        var actualIncrementsStrokeIfActualIsClose = actual.Value - close.Value;
                                        var actualIncrementsStrokeIfActualIsOpen = (uint) (open + Inputs.MwgResolutionIncrements.Value - actual.Value);
                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);
                                    }
                                    else if (actual < close.Value) //actual on the left of close
                                    {
                                        // Below CLOSE the CLOSE distance wraps: actual 50 gives 50
                                        // + 4096 − 100 = 4046, while OPEN is 600 − 50 = 550 away.
                                        var actualIncrementsStrokeIfActualIsClose = (uint) (actual + Inputs.MwgResolutionIncrements.Value - close.Value);
                                        var actualIncrementsStrokeIfActualIsOpen = open.Value - actual.Value;
                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);
                                    }

                                    // Without the reported percentage the overflow side cannot be
                                    // chosen. Only position, overflow flags and overflow
                                    // percentages are cleared; the increment distances just
                                    // written stay.
                                    if (!percentage.HasValue)
                                    {
                                        ResetOutputsDependingOnActualPercentagePosition();
                                        return false;
                                    }

                                    // The side is chosen by the reported percentage, not by the
                                    // counts: at or below 50 is handled as overflow past CLOSE,
                                    // above 50 as overflow past OPEN.
                                    if ((percentage <= 50) || (stroke == 0 && actual < close)) //Close Overflow
                                    {
                                        uint overflowCloseIncrements;
                                        // Actual 50 lies 100 − 50 = 50 counts past CLOSE. When
                                        // actual is above CLOSE the distance is taken backward
                                        // across zero, so actual 4000 gives 100 + 4096 − 4000 =
                                        // 196.
                                        if (actual <= close)
                                        {
                                            overflowCloseIncrements = close.Value - actual.Value;
                                        }
                                        else
                                        {
                                            overflowCloseIncrements = close.Value + Inputs.MwgResolutionIncrements.Value - actual.Value;
                                        }

                                        // Negative because actual lies past CLOSE: −50 in the
                                        // example.
                                        var actualIncrementsStrokeRelativeToClose = -overflowCloseIncrements;

                                        long actualIncrementsStrokeRelativeToOpen;
                                        if (actual <= open)
                                        {
                                            // Actual 50 gives 50 − 600 = −550; the long cast keeps
                                            // the subtraction signed.
                                            actualIncrementsStrokeRelativeToOpen = actual.Value - (long) open.Value;
                                        }
                                        else
                                        {
                                            // Above OPEN the count is brought back one revolution,
                                            // so actual 700 gives 700 − 4096 − 600 = −3996.
                                            actualIncrementsStrokeRelativeToOpen = (long) actual.Value - Inputs.MwgResolutionIncrements.Value - open.Value;
                                        }

                                        double? overflowClosePercent;
                                        if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                        {
                                            // Overflow is expressed as a share of the stroke: 50
                                            // counts over a 500 stroke is 10 %.
                                            overflowClosePercent = (double) overflowCloseIncrements / stroke * 100.0;
                                        }
                                        else
                                        {
                                            overflowClosePercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                            //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                        }

                                        // SetOverflowClose pins ActualPosition to 0 and reports
                                        // −10 as the position with overflow for the example.
                                        SetOverflowClose(overflowCloseIncrements, overflowClosePercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                    else if ((percentage > 50) || (stroke == 0 && actual > open)) //Open Overflow
                                    {
                                        uint overflowOpenIncrements;
                                        if (actual >= open)
                                        {
                                            // Actual 700 is 100 counts past OPEN 600, which is 20
                                            // % of a 500 stroke. Below OPEN the distance wraps
                                            // forward, so actual 50 gives 4096 + 50 − 600 = 3546.
                                            overflowOpenIncrements = actual.Value - open.Value;
                                        }
                                        else
                                        {
                                            overflowOpenIncrements = Inputs.MwgResolutionIncrements.Value + actual.Value - open.Value;
                                        }

                                        // Positive because past OPEN counts up from OPEN.
                                        long actualIncrementsStrokeRelativeToOpen = overflowOpenIncrements;

                                        long actualIncrementsStrokeRelativeToClose;
                                        if (actual >= close)
                                        {
                                            // Actual 700 gives 600 counts from CLOSE; both
                                            // operands are cast so the difference stays signed.
                                            actualIncrementsStrokeRelativeToClose = (long) actual - (long) close;
                                        }
                                        else
                                        {
                                            // Below CLOSE one revolution is added: actual 50 gives
                                            // 4096 + 50 − 100 = 4046.
                                            actualIncrementsStrokeRelativeToClose = Inputs.MwgResolutionIncrements.Value + (long) actual - close.Value;
                                        }

                                        double? overflowOpenPercent;
                                        if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                        {
                                            overflowOpenPercent = (double) overflowOpenIncrements / stroke * 100.0;
                                        }
                                        else
                                        {
                                            overflowOpenPercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                            //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                        }

                                        // SetOverflowOpen pins ActualPosition to 100 and adds the
                                        // percentage, giving 120 for the example.
                                        SetOverflowOpen(overflowOpenIncrements, overflowOpenPercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                }
                                else //CLOSE is on the right side of the OPEN. CLOCKWISE rotation is open->zero(100%)->close->zero(100%)->open
                                {
                                    // Wrapping clockwise layout with the OPEN count below CLOSE:
                                    // travel runs from CLOSE up to the resolution and on from 0 to
                                    // OPEN. Resolution 4096, CLOSE 4000 and OPEN 200 give 4096 −
                                    // 4000 + 200 = 296.
                                    stroke = Inputs.MwgResolutionIncrements.Value - close.Value + open.Value;

                                    //PS00439432 - there seems to be a validation error because actual stroke is 0 while number of mwg increments is actually bigger than 0
                                    //2625 > 120
                                    //actual stroke value is a millimeter one while mwg resolution increment doesn't correspond to milimeter units
                                    Outputs.IncrementsStroke = stroke;
                                    Outputs.IsActualStrokeValid = stroke <= this.Inputs.MaxStrokeIncrements;

                                    if (!actual.HasValue)
                                    {
                                        ResetOutputsDependingOnActualValue();
                                        return false;
                                    }

                                    // In range here means either side of the zero crossing, at or
                                    // above CLOSE or at or below OPEN; the band strictly between
                                    // OPEN and CLOSE is outside the travel.
                                    if (actual >= close || actual <= open) //actual on the right of the close
                                    {
                                        uint actualIncrementsStrokeIfActualIsClose;
                                        uint actualIncrementsStrokeIfActualIsOpen;
                                        if (actual >= close) //actual on the right of the close
                                        {
                                            // Actual 4050 is 50 counts after CLOSE and 200 + 4096
                                            // − 4050 = 246 before OPEN, so the position is 50 /
                                            // 296 × 100 ≈ 16.9 %.
                                            actualIncrementsStrokeIfActualIsClose = actual.Value - close.Value;
                                            actualIncrementsStrokeIfActualIsOpen = open.Value + Inputs.MwgResolutionIncrements.Value - actual.Value;
                                            if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                            {
                                                positionPercentage = (double) actualIncrementsStrokeIfActualIsClose / stroke * 100.0;
                                            }
                                            else
                                            {
                                                positionPercentage = 100;
                                            }
                                        }
                                        else //actual on the left of the open
                                        {
                                            // Actual 100 lies after the zero crossing: 100 + 4096
                                            // − 4000 = 196 from CLOSE and 100 to OPEN, so the
                                            // position is ≈ 66.2 %.
                                            actualIncrementsStrokeIfActualIsClose =
                                                (uint) (actual + Inputs.MwgResolutionIncrements.Value -
                                                        close.Value);
                                            actualIncrementsStrokeIfActualIsOpen = open.Value - actual.Value;
                                            if (stroke > 0)
                                            {
                                                positionPercentage =
                                                    (double) actualIncrementsStrokeIfActualIsClose / stroke * 100.0;
                                            }
                                            else
                                            {
                                                positionPercentage = 100;
                                            }
                                        }

                                        var actualIncrementsStrokeRelativeToClose =
                                            (long) actualIncrementsStrokeIfActualIsClose;

                                        var actualIncrementsStrokeRelativeToOpen =
                                            -actualIncrementsStrokeIfActualIsOpen;

                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);

                                        // This in-range path ends here without reading the
                                        // reported percentage, unlike the non-wrapping layout.
                                        SetPositionNoOverflow(positionPercentage, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                    else //OPEN->CLOSE->OPEN
                                    {
                                        // Between OPEN and CLOSE both distances are taken through
                                        // zero: actual 300 is 300 + 4096 − 4000 = 396 from CLOSE
                                        // and 200 + 4096 − 300 = 3996 from OPEN.
                                        var actualIncrementsStrokeIfActualIsClose =
                                            (uint) (actual + Inputs.MwgResolutionIncrements.Value - close.Value);
                                        var actualIncrementsStrokeIfActualIsOpen =
                                            (uint) (open + Inputs.MwgResolutionIncrements.Value - actual.Value);
                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);

                                        // Only this out-of-range path of the wrapping layout needs
                                        // the reported percentage.
                                        if (!percentage.HasValue)
                                        {
                                            ResetOutputsDependingOnActualPercentagePosition();
                                            return false;
                                        }

                                        if ((percentage <= 50) || (stroke == 0 && actual < close)) //close overflow
                                        {
                                            // No wrap is needed because actual is below CLOSE in
                                            // this band: actual 3900 gives 100 counts, about 33.8
                                            // % of 296.
                                            var overflowCloseIncrements = close.Value - actual.Value;

                                            var actualIncrementsStrokeRelativeToClose = -overflowCloseIncrements;

                                            // The distance to OPEN goes backward through zero and
                                            // is negative: −(4096 − 3900 + 200) = −396.
                                            var actualIncrementsStrokeRelativeToOpen =
                                                -(Inputs.MwgResolutionIncrements.Value -
                                                         actual.Value + open.Value);

                                            double? overflowClosePercent;
                                            if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                            {
                                                overflowClosePercent = (double) overflowCloseIncrements / stroke * 100.0;
                                            }
                                            else
                                            {
                                                overflowClosePercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                                //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                            }

                                            SetOverflowClose(overflowCloseIncrements, overflowClosePercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                        }
                                        else if ((percentage > 50) || (stroke == 0 && actual > open)) //open overflow
                                        {
                                            // Actual 300 is 100 counts past OPEN 200.
                                            var overflowOpenIncrements = actual.Value - open.Value;

                                            // Forward from CLOSE through zero: 4096 − 4000 + 300 =
                                            // 396, positive because actual is on the OPEN side.
                                            var actualIncrementsStrokeRelativeToClose =
                                                (long) (Inputs.MwgResolutionIncrements.Value -
                                                        close.Value + actual.Value);

                                            long actualIncrementsStrokeRelativeToOpen = overflowOpenIncrements;

                                            double? overflowOpenPercent;
                                            if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                            {
                                                overflowOpenPercent = (double) overflowOpenIncrements / stroke * 100.0;
                                            }
                                            else
                                            {
                                                overflowOpenPercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                                //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                            }

                                            SetOverflowOpen(overflowOpenIncrements, overflowOpenPercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                        }
                                    }
                                }

                                break;
                            case Rotation.CounterClockwise:
                                if (close >= open) //CLOSE is on the right of the OPEN. COUNTER_CLOCKWISE rotation is open->close
                                {
                                    // Non-wrapping counter-clockwise layout with counts falling
                                    // from CLOSE to OPEN: OPEN 100 and CLOSE 600 give a stroke of
                                    // 500.
                                    stroke = close.Value - open.Value;

                                    //PS00439432 - there seems to be a validation error because actual stroke is 0 while number of mwg increments is actually bigger than 0
                                    //2625 > 120
                                    //actual stroke value is a millimeter one while mwg resolution increment doesn't correspond to milimeter units
                                    Outputs.IncrementsStroke = stroke;
                                    Outputs.IsActualStrokeValid = stroke <= this.Inputs.MaxStrokeIncrements;

                                    if (!actual.HasValue)
                                    {
                                        ResetOutputsDependingOnActualValue();
                                        return false;
                                    }

                                    if (open <= actual && actual <= close) //actual between open and close
                                    {
                                        // The percentage counts from CLOSE, so actual at CLOSE
                                        // reads 0 % and actual at OPEN reads 100 %. Actual 200 is
                                        // 400 from CLOSE and 100 from OPEN, giving 80 %.
                                        var actualIncrementsStrokeIfActualIsClose = close.Value - actual.Value;
                                        uint actualIncrementsStrokeIfActualIsOpen = actual.Value - open.Value;

                                        var actualIncrementsStrokeRelativeToClose =
                                            (long) actualIncrementsStrokeIfActualIsClose;

                                        long actualIncrementsStrokeRelativeToOpen =
                                            -actualIncrementsStrokeIfActualIsOpen;

                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);

                                        if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                        {
                                            positionPercentage = (double) actualIncrementsStrokeIfActualIsClose / stroke * 100.0;
                                        }
                                        else
                                        {
                                            // A zero stroke reports 0 % here, where the clockwise
                                            // layouts report 100 %.
                                            positionPercentage = 0.0;
                                        }

                                        SetPositionNoOverflow(positionPercentage, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                    else if (actual < open) //actual on the left of OPEN
                                    {
                                        // Below OPEN: 600 − 50 = 550 to CLOSE, and 4096 − 100 + 50
                                        // = 4046 to OPEN going round.
                                        var actualIncrementsStrokeIfActualIsClose = close.Value - actual.Value;
                                        var actualIncrementsStrokeIfActualIsOpen = Inputs.MwgResolutionIncrements.Value - open.Value + actual.Value;
                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);
                                    }
                                    else if (actual > close) //actual on the right of CLOSE
                                    {
                                        // Above CLOSE: actual 650 is 4096 − 650 + 600 = 4046 from
                                        // CLOSE going round, and 550 from OPEN.
                                        var actualIncrementsStrokeIfActualIsClose =
                                            Inputs.MwgResolutionIncrements.Value - actual.Value + close.Value;
                                        uint actualIncrementsStrokeIfActualIsOpen = actual.Value - open.Value;
                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);
                                    }

                                    if (!percentage.HasValue)
                                    {
                                        ResetOutputsDependingOnActualPercentagePosition();
                                        return false;
                                    }

                                    // In this direction, past CLOSE means higher counts, so the
                                    // zero-stroke term tests actual > close, the mirror of the
                                    // clockwise test.
                                    if ((percentage <= 50) || (stroke == 0 && actual > close)) //actual close overflow
                                    {
                                        uint overflowCloseIncrements;
                                        if (actual >= close) //close->actual(overflow)->open
                                        {
                                            // Actual 650 is 50 counts past CLOSE, 10 % of 500.
                                            // Below CLOSE the distance wraps, so actual 50 gives
                                            // 4096 − 600 + 50 = 3546.
                                            overflowCloseIncrements = actual.Value - close.Value;
                                        }
                                        else //open->actual(overflow)->close
                                        {
                                            overflowCloseIncrements = Inputs.MwgResolutionIncrements.Value -
                                                                              close.Value + actual.Value;

                                        }

                                        var actualIncrementsStrokeRelativeToClose =
                                            -overflowCloseIncrements;

                                        long actualIncrementsStrokeRelativeToOpen;

                                        if (actual >= open)
                                        {
                                            // Actual 650 gives 100 − 650 = −550.
                                            actualIncrementsStrokeRelativeToOpen = open.Value - (long) actual;
                                        }
                                        else
                                        {
                                            // Below OPEN a full revolution is subtracted: actual
                                            // 50 gives −4096 + 100 − 50 = −4046.
                                            actualIncrementsStrokeRelativeToOpen =
                                                -Inputs.MwgResolutionIncrements.Value + open.Value -
                                                actual.Value;
                                        }

                                        double? overflowClosePercent;
                                        if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                        {
                                            overflowClosePercent = (double) overflowCloseIncrements / stroke * 100.0;
                                        }
                                        else
                                        {
                                            overflowClosePercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                            //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                        }

                                        SetOverflowClose(overflowCloseIncrements, overflowClosePercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                    else if (percentage > 50 || (stroke == 0 && actual < open)) //actual open overflow
                                    {
                                        uint overflowOpenIncrements;
                                        if (actual <= open) //actual(overflow)<-open->close
                                        {
                                            // Actual 50 is 50 counts past OPEN, which is 10 %.
                                            // Above OPEN the distance wraps, so actual 650 gives
                                            // 4096 − 650 + 100 = 3546.
                                            overflowOpenIncrements = open.Value - actual.Value;
                                        }
                                        else //actual(overflow)->open->close
                                        {
                                            overflowOpenIncrements = Inputs.MwgResolutionIncrements.Value -
                                                                             actual.Value + open.Value;
                                        }

                                        long actualIncrementsStrokeRelativeToOpen = overflowOpenIncrements;

                                        long actualIncrementsStrokeRelativeToClose;
                                        if (actual <= close) //actual(overflow)->close->open
                                        {
                                            // Actual 50 gives 600 − 50 = 550, positive on the OPEN
                                            // side of CLOSE.
                                            actualIncrementsStrokeRelativeToClose = close.Value - actual.Value;
                                        }
                                        else //close->open->actual(overflow)
                                        {
                                            // Above CLOSE the distance goes round through zero:
                                            // actual 650 gives 4096 − 650 + 600 = 4046.
                                            actualIncrementsStrokeRelativeToClose =
                                                Inputs.MwgResolutionIncrements.Value - actual.Value +
                                                        close.Value;
                                        }

                                        double? overflowOpenPercent;
                                        if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                        {
                                            overflowOpenPercent = (double) overflowOpenIncrements / stroke * 100.0;
                                        }
                                        else
                                        {
                                            overflowOpenPercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                            //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                        }

                                        SetOverflowOpen(overflowOpenIncrements, overflowOpenPercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                }
                                else //OPEN is on the right of the CLOSE
                                {
                                    // Wrapping counter-clockwise layout: travel runs down from
                                    // CLOSE to 0, then down from the resolution to OPEN. OPEN 4000
                                    // and CLOSE 200 with resolution 4096 give 4096 − 4000 + 200 =
                                    // 296.
                                    stroke = Inputs.MwgResolutionIncrements.Value - open.Value + close.Value;

                                    //PS00439432 - there seems to be a validation error because actual stroke is 0 while number of mwg increments is actually bigger than 0
                                    //2625 > 120
                                    //actual stroke value is a millimeter one while mwg resolution increment doesn't correspond to milimeter units
                                    Outputs.IncrementsStroke = stroke;
                                    Outputs.IsActualStrokeValid = stroke <= this.Inputs.MaxStrokeIncrements;

                                    if (!actual.HasValue)
                                    {
                                        ResetOutputsDependingOnActualValue();
                                        return false;
                                    }

                                    // In range means at or above OPEN or at or below CLOSE; the
                                    // band strictly between CLOSE and OPEN is outside the travel.
                                    if (actual >= open || actual <= close) //actual on the right of open
                                    {
                                        uint actualIncrementsStrokeIfActualIsClose;
                                        uint actualIncrementsStrokeIfActualIsOpen;
                                        if (actual >= open)
                                        {
                                            // Actual 4050 is 4096 − 4050 + 200 = 246 from CLOSE
                                            // and 50 from OPEN, so the position is ≈ 83.1 %.
                                            actualIncrementsStrokeIfActualIsClose =
                                                Inputs.MwgResolutionIncrements.Value -
                                                         actual.Value + close.Value;
                                            actualIncrementsStrokeIfActualIsOpen = actual.Value - open.Value;
                                            if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                            {
                                                positionPercentage =
                                                    (double) actualIncrementsStrokeIfActualIsClose / stroke * 100.0;
                                            }
                                            else
                                            {
                                                positionPercentage = 0.0; //At least one mwg value is 0, so the actual is 0
                                            }
                                        }
                                        else
                                        {
                                            // Actual 100 is 100 from CLOSE and 4096 − 4000 + 100 =
                                            // 196 from OPEN, so the position is ≈ 33.8 %. This
                                            // branch has no zero-stroke fallback, so with a zero
                                            // stroke positionPercentage stays null and
                                            // SetPositionNoOverflow clears the percentage outputs.
                                            actualIncrementsStrokeIfActualIsClose = close.Value - actual.Value;
                                            actualIncrementsStrokeIfActualIsOpen =
                                                Inputs.MwgResolutionIncrements.Value - open.Value +
                                                        actual.Value;
                                            if (stroke > 0)
                                            {
                                                positionPercentage =
                                                    (double) actualIncrementsStrokeIfActualIsClose / stroke * 100.0;
                                            }
                                        }

                                        var actualIncrementsStrokeRelativeToClose =
                                            (long) actualIncrementsStrokeIfActualIsClose;

                                        var actualIncrementsStrokeRelativeToOpen =
                                            -actualIncrementsStrokeIfActualIsOpen;

                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);

                                        SetPositionNoOverflow(positionPercentage, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                    }
                                    else //CLOSE->OPEN->CLOSE
                                    {
                                        // Between CLOSE and OPEN both distances go round through
                                        // zero: actual 300 is 4096 − 300 + 200 = 3996 from CLOSE
                                        // and 4096 − 4000 + 300 = 396 from OPEN.
                                        var actualIncrementsStrokeIfActualIsClose =
                                            Inputs.MwgResolutionIncrements.Value - actual.Value + close.Value;
                                        var actualIncrementsStrokeIfActualIsOpen =
                                            Inputs.MwgResolutionIncrements.Value - open.Value + actual.Value;
                                        SetActualIncrementsStrokes(actualIncrementsStrokeIfActualIsClose, actualIncrementsStrokeIfActualIsOpen);
                                        if (!percentage.HasValue)
                                        {
                                            ResetOutputsDependingOnActualPercentagePosition();
                                            return false;
                                        }

                                        if ((percentage <= 50) || (stroke == 0 && actual > close)) //close overflow
                                        {
                                            // In this band actual is above CLOSE, so the overflow
                                            // is a direct difference: actual 250 gives 50 counts.
                                            var overflowCloseIncrements = actual.Value - close.Value;

                                            var actualIncrementsStrokeRelativeToClose =
                                                -overflowCloseIncrements;

                                            // For actual 250 this is −(4096 − 4000 + 250) = −346.
                                            var actualIncrementsStrokeRelativeToOpen =
                                                -(Inputs.MwgResolutionIncrements.Value -
                                                         open.Value + actual.Value);

                                            double? overflowClosePercent;
                                            if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                            {
                                                overflowClosePercent = (double) overflowCloseIncrements / stroke * 100.0;
                                            }
                                            else
                                            {
                                                overflowClosePercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                                //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                            }

                                            SetOverflowClose(overflowCloseIncrements, overflowClosePercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                        }
                                        else if (percentage > 50 || (stroke == 0 && actual < open)) //actual open overflow
                                        {
                                            // Actual 3900 is 100 counts below OPEN 4000.
                                            var overflowOpenIncrements = open.Value - actual.Value;

                                            // Going down from CLOSE through zero: 200 + 4096 −
                                            // 3900 = 396.
                                            var actualIncrementsStrokeRelativeToClose =
                                                (long) (close.Value +
                                                        Inputs.MwgResolutionIncrements.Value - actual.Value);

                                            long actualIncrementsStrokeRelativeToOpen = overflowOpenIncrements;

                                            double? overflowOpenPercent;
                                            if (stroke > 0) //PS00467271: Division by 0 results in NaN
                                            {
                                                overflowOpenPercent = (double) overflowOpenIncrements / stroke * 100.0;
                                            }
                                            else
                                            {
                                                overflowOpenPercent = 20.0; //The MWG doesn't report the percentages in the overflow in this case. 
                                                //Because we need to display the overflow we calculate it ourselves. We arbitrarily choose 20% for the overflow, because this is the max overflow value.
                                            }

                                            SetOverflowOpen(overflowOpenIncrements, overflowOpenPercent, actualIncrementsStrokeRelativeToClose, actualIncrementsStrokeRelativeToOpen);
                                        }
                                    }
                                }

                                break;
                            default:
                                // Any Rotation value other than the two handled throws, which ends
                                // the combined subscription just as the range checks do.
                                throw new ArgumentOutOfRangeException(nameof(rotation), rotation, null);
                        }

                        // Every path returns false, and the value is never used.
                        return false;
                    })
                .Subscribe()
                .DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Arguments bind by position. Every caller passes its ...IfActualIsClose value first, so
        /// that value is stored in ActualIncrementsStrokeIfActualIsOpen, and the caller's
        /// ...IfActualIsOpen value is stored in ActualIncrementsStrokeIfActualIsClose.
        /// </summary>
        void SetActualIncrementsStrokes(uint actualIncrementsStrokeIfActualIsOpen, uint actualIncrementsStrokeIfActualIsClose)
        {
            Outputs.ActualIncrementsStrokeIfActualIsOpen = actualIncrementsStrokeIfActualIsOpen;
            // Each distance is checked on its own against the Inputs.MaxStrokeIncrements property,
            // using the same limit as the stroke validity.
            Outputs.IsActualIncrementsStrokeValidIfActualIsOpen = actualIncrementsStrokeIfActualIsOpen <= this.Inputs.MaxStrokeIncrements;

            //2625 > 120
            //actual stroke value is a millimeter one while mwg resolution increment doesn't correspond to milimeter units
            //SAME PS00439432
            Outputs.ActualIncrementsStrokeIfActualIsClose = actualIncrementsStrokeIfActualIsClose;
            Outputs.IsActualIncrementsStrokeValidIfActualIsClose = actualIncrementsStrokeIfActualIsClose <= this.Inputs.MaxStrokeIncrements;
        }

        /// <summary>
        /// Handles a position past OPEN: the in-range position is capped at 100 and the overflow
        /// share is added on top, so 20 % past OPEN yields 120 with overflow.
        /// </summary>
        void SetOverflowOpen(uint overflowOpenIncrements, double? overflowOpenPercent, long actualIncrementsRelativeToClose, long actualIncrementsRelativeToOpen)
        {
            const double maxPosition = 100;

            // Every caller in the selector passes a computed percentage, so the null branch only
            // clears both positions.
            if (overflowOpenPercent.HasValue)
            {
                Outputs.ActualPosition = maxPosition; //Actual position will allways be 100 when the open overflow starts
                Outputs.ActualPositionWithOverflow = maxPosition + overflowOpenPercent;
            }
            else
            {
                Outputs.ActualPosition = null;
                Outputs.ActualPositionWithOverflow = null;
            }

            // The CLOSE side is set to zero rather than null, so it reads as no overflow instead
            // of unknown.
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
        /// Mirror of SetOverflowOpen: the position is pinned to 0 and the overflow is placed below
        /// it, so 10 % past CLOSE yields −10.
        /// </summary>
        void SetOverflowClose(uint overflowCloseIncrements, double? overflowClosePercent, long actualIncrementsRelativeToClose, long actualIncrementsRelativeToOpen)
        {
            if (overflowClosePercent.HasValue)
            {
                Outputs.ActualPosition = 0; //Actual position will allways be 0 when the close overflow starts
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
        /// A present position is copied into both position fields with every overflow value zeroed.
        /// A null position nulls both positions and sets the overflow fields to their types'
        /// defaults.
        /// </summary>
        void SetPositionNoOverflow(double? actualPosition, long actualIncrementsRelativeToClose, long actualIncrementsRelativeToOpen)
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
                Outputs.IsOverflowClose = default;
                Outputs.IsOverflowOpen = default;
                Outputs.OverflowClose = default;
                Outputs.OverflowOpen = default;
                Outputs.IncrementsOverflowOpen = default;
                Outputs.IncrementsOverflowClose = default;
            }

            // The signed distances are written in both branches, because they depend on counts and
            // not on the percentage.
            Outputs.ActualIncrementsStrokeRelativeToClose = actualIncrementsRelativeToClose;
            Outputs.ActualIncrementsStrokeRelativeToOpen = actualIncrementsRelativeToOpen;
        }

        /// <summary>
        /// Widest reset, used when a configuration input is missing: it also clears the stroke and
        /// its validity.
        /// </summary>
        void ResetOutputs()
        {
            ResetOutputsDependingOnActualValue();
            Outputs.IncrementsStroke = null;
            Outputs.IsActualStrokeValid = null;
        }

        /// <summary>
        /// Middle reset, used when the actual count is missing: it keeps the stroke outputs but
        /// clears every distance measured from actual, including the overflow counts.
        /// </summary>
        void ResetOutputsDependingOnActualValue()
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
        /// Narrowest reset, used when only the reported percentage is missing. The overflow
        /// increment counts and signed distances are left as last written.
        /// </summary>
        void ResetOutputsDependingOnActualPercentagePosition()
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
