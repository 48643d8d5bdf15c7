/*
 * Specialises the end-position adjustment view model for one actuator family by choosing
 * conversion factors and limit checks from device parameters. AddProductSpecificDataObjects
 * registers parameter identifiers with callbacks, and those callbacks parse raw strings into
 * ProfoxType and its sub-types; UpdateProfoxType also derives ActuatorType. ProfoxType and ClmType
 * live in observable subjects, so any change sets RecalcTrigger and recomputes
 * MaxUnitBasedStrokeValue through ConvertIncrementsToUnitBase. The two conversion overrides are
 * inverse scalings by a per-type number of degrees times PROFOX_DIGITS_PER_DEGREE. For linear
 * actuators the two Check overrides run LinearProfoxLimitsPreCheck and then compare positions
 * against the absolute open and close limits, showing an error box when a check fails.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Position;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    public class AdjustEndPositionsProfoxViewModel : AdjustEndPositionsViewModel
    {
        private const double PROFOX_MAX_DIGITS = 16777216;
        private const double PROFOX_MAX_DEGREES = 195840;
        /// <summary>
        /// Increments per degree, used by both conversion methods. A quarter-turn value is
        /// multiplied by it directly, a multi-turn value by 360 times it, and a linear value by 120
        /// or 90 times it, depending on ClmType.
        /// </summary>
        private const double PROFOX_DIGITS_PER_DEGREE = 103.83996831055653;

        /// <summary>
        /// Plain backing fields: nothing in this class observes these two sub-types, unlike
        /// ProfoxType and ClmType below.
        /// </summary>
        private ProfoxCqmType? _cqmType;
        private ProfoxCmmType? _cmmType;
        /// <summary>
        /// Held in subjects rather than plain fields because the constructor combines their
        /// observables to trigger recalculation whenever either changes.
        /// </summary>
        private readonly BehaviorSubjectEx<ProfoxType?> _profoxTypeSubject = new(null);
        private readonly BehaviorSubjectEx<ProfoxClmType?> _clmTypeSubject = new(null);

        /// <summary>
        /// Each identifier is fetched from DataObjectHelper on every access rather than cached; the
        /// same strings key the dictionary in AddProductSpecificDataObjects and the repository
        /// lookups in the constructor.
        /// </summary>
        private string PrmProfoxType => DataObjectHelper.GetIdentifier(ParameterId.PRM_5520_ProfoxType);
        private string PrmProfoxQuarterTurnActuatorType => DataObjectHelper.GetIdentifier(ParameterId.PRM_5521_ProfoxQuarterTurnActuatorType);
        private string PrmProfoxMultiTurnActuatorType => DataObjectHelper.GetIdentifier(ParameterId.PRM_5522_ProfoxMultiTurnActuatorType);
        private string PrmProfoxLinearActuatorType => DataObjectHelper.GetIdentifier(ParameterId.PRM_5523_ProfoxLinearActuatorType);
        private string PrmAbsolutePositionLimitActivationIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_6448_AbsolutePositionLimitActivation);
        private string PrmAbsolutePositionLimitOpenIdentfier => DataObjectHelper.GetIdentifier(ParameterId.PRM_6449_AbsolutePositionLimitOpen);
        private string PrmAbsolutePositionLimitCloseIdentifier => DataObjectHelper.GetIdentifier(ParameterId.PRM_6450_AbsolutePositionLimitClose);

        //data objects for linear profox, since set endposition is in discrete mode not stroke mode
        //those data objects are only read once and used to check the entered end positions against the limits
        private DataObjectRenlanix<DataObjectValueEnum> AbsolutePositionLimitActivationDataObject { get; }
        private DataObjectRenlanix<DataObjectValueScaled> AbsolutePositionLimitOpenDataObject { get; }
        private DataObjectRenlanix<DataObjectValueScaled> AbsolutePositionLimitCloseDataObject { get; }

        /// <summary>
        /// The setter has no equality check, so assigning the same value still pushes it to the
        /// subject and re-runs both combined subscriptions in the constructor.
        /// </summary>
        public ProfoxType? ProfoxType
        {
            get => _profoxTypeSubject.GetSubject().Value;
            set
            {
                _profoxTypeSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Feeds the CombineLatest subscriptions that set RecalcTrigger and recompute
        /// MaxUnitBasedStrokeValue.
        /// </summary>
        public IObservable<ProfoxType?> ProfoxTypeObs => _profoxTypeSubject.GetSubject("ProfoxTypeObs");

        /// <summary>
        /// Only meaningful when ProfoxType is Clm; it selects the 120- or 90-degree factor in both
        /// conversions and marks CLM 25/30/40 as unsupported in InitAfterSubscriptionsAsync.
        /// </summary>
        public ProfoxClmType? ClmType
        {
            get => _clmTypeSubject.GetSubject().Value;
            set
            {
                _clmTypeSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<ProfoxClmType?> ClmTypeObs => _clmTypeSubject.GetSubject("ClmTypeObs");

        /// <summary>
        /// Equality-guarded, so PropertyChanged is raised only on a real change; nothing else in
        /// this class reads the value.
        /// </summary>
        public ProfoxCqmType? CqmType
        {
            get => _cqmType;
            set
            {
                if (value == _cqmType) return;
                _cqmType = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Same guarded pattern as CqmType; stored for binding only and not used by the
        /// conversions, which treat every multi-turn type alike.
        /// </summary>
        public ProfoxCmmType? CmmType
        {
            get => _cmmType;
            set
            {
                if (value == _cmmType) return;
                _cmmType = value;
                this.RaisePropertyChanged();
            }
        }

        public AdjustEndPositionsProfoxViewModel(PhysicalDeviceViewModel physicalDeviceViewModel,
            PositionViewModel positionViewModel,
            DriveCommandViewModel driveCommandViewModel,
            TakeControlViewModel takeControlViewModel) : base(physicalDeviceViewModel, positionViewModel, driveCommandViewModel, takeControlViewModel)
        {
            // The three limit objects are cast with "as", so a missing identifier or a value of
            // another type leaves the property null; LinearProfoxLimitsPreCheck treats any null
            // here as "no check" and returns true.
            var dataObjectRepository = RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix;
            AbsolutePositionLimitActivationDataObject = dataObjectRepository.GetRenlanix(PrmAbsolutePositionLimitActivationIdentifier) as DataObjectRenlanix<DataObjectValueEnum>;
            AbsolutePositionLimitOpenDataObject = dataObjectRepository.GetRenlanix(PrmAbsolutePositionLimitOpenIdentfier) as DataObjectRenlanix<DataObjectValueScaled>;
            AbsolutePositionLimitCloseDataObject = dataObjectRepository.GetRenlanix(PrmAbsolutePositionLimitCloseIdentifier) as DataObjectRenlanix<DataObjectValueScaled>;
            //set recalculation trigger when the product type changes
            ProfoxTypeObs.CombineLatest(ClmTypeObs, (_, _) =>
            {
                RecalcTrigger = true;
                return true;
            })
                .Subscribe()
                .DisposeWith(CompositeDisposable);
            // MaxStrokeIncrementsObs is included because the maximum stroke must be re-expressed
            // in units whenever the increment count or the product type changes. When the type has
            // no factor, the conversion yields null and the maximum falls back to 0.
            ProfoxTypeObs.CombineLatest(ClmTypeObs, PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs, (_, _, maxStroke) =>
                    {
                        MaxUnitBasedStrokeValue = ConvertIncrementsToUnitBase(maxStroke) ?? 0;
                        return true;
                    })
                    .Subscribe()
                    .DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Runs after the subscriptions are set up, so ProfoxType and ClmType already hold whatever
        /// values the parameter callbacks delivered.
        /// </summary>
        protected override Task InitAfterSubscriptionsAsync()
        {
            // CLM 25, 30 and 40 are the linear sub-types for which both conversion methods have no
            // factor. The flag blocks setting end positions, and the message names the variant
            // through its enum description in place of $PFLTYPE$.
            if (ProfoxType == Enums.ProfoxType.Clm && (ClmType == ProfoxClmType.Clm25 || ClmType == ProfoxClmType.Clm30 || ClmType == ProfoxClmType.Clm40))
            {
                //show error message
                IsSettingEndPositionsSupportedByCurrentProduct = false;
                var clmType = ClmType.GetDescription();
                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_CurrentConfiguredProfoxVariantIsNotSupported.Replace("$PFLTYPE$", clmType));
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Convert profox type parameter value to ProfoxQuarterTurnActuatorType enum
        /// </summary>
        /// <param name="responseValue"></param>
        private void UpdateProfoxQuarterTurnActuatorType(string responseValue)
        {
            // Registered in AddProductSpecificDataObjects as the callback for the quarter-turn
            // type parameter.
            CqmType = DataObjectRawValueParser<ProfoxCqmType?>.ConvertIntStringToEnum(responseValue);
        }

        /// <summary>
        /// Convert profox type parameter value to ProfoxMultiTurnActuatorType enum
        /// </summary>
        /// <param name="responseValue"></param>
        private void UpdateProfoxMultiTurnActuatorType(string responseValue)
        {
            CmmType = DataObjectRawValueParser<ProfoxCmmType?>.ConvertIntStringToEnum(responseValue);
        }

        /// <summary>
        /// Registered as the callback for the linear type parameter. Setting ClmType pushes to its
        /// subject, which triggers recalculation.
        /// </summary>
        private void ProfoxLinearActuatorType(string responseValue)
        {
            ClmType = DataObjectRawValueParser<ProfoxClmType?>.ConvertIntStringToEnum(responseValue);
        }

        /// <summary>
        /// converts the profox type parameter value to actuator ActuatorType value
        /// </summary>
        /// <param name="responseValue"></param>
        private void UpdateProfoxType(string responseValue)
        {
            // Setting ProfoxType first emits on the subject; ActuatorType is derived only
            // afterwards.
            ProfoxType = DataObjectRawValueParser<ProfoxType?>.ConvertIntStringToEnum(responseValue);

            // ActuatorType controls later behaviour: only Linear makes LinearProfoxLimitsPreCheck
            // go on to the limit checks. FsCqm, FsClm, Undefined and null all map to Undefined.
            switch (ProfoxType)
            {

                case Enums.ProfoxType.Cqm:
                    ActuatorType = ActuatorType.PartTurn;
                    break;

                case Enums.ProfoxType.Cmm:
                    ActuatorType = ActuatorType.MultiTurn;
                    break;

                case Enums.ProfoxType.Clm:
                    ActuatorType = ActuatorType.Linear;
                    break;

                default:
                    ActuatorType = ActuatorType.Undefined;
                    break;
            }
        }

        /// <summary>
        /// Pre check.
        /// Shows a messagebox if the limit parameters could not be read.
        /// </summary>
        /// <returns>null if there is no error</returns>
        private bool? LinearProfoxLimitsPreCheck()
        {
            //act position limits only relevant for linear profox
            if (ActuatorType != ActuatorType.Linear ||
                AbsolutePositionLimitActivationDataObject == null ||
                AbsolutePositionLimitOpenDataObject == null ||
                AbsolutePositionLimitCloseDataObject == null)
            {
                return true;
            }

            // A null base value means the activation parameter holds no value; the message names
            // it through $PARAMNAME$.
            if (AbsolutePositionLimitActivationDataObject.Value.ValueBase == null)
            {
                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorParameterCouldNotBeRead.Replace("$PARAMNAME$",
                        AbsolutePositionLimitActivationDataObject.DisplayName));
                return false;
            }

            if (!AbsolutePositionLimitActivationDataObject.Value.ValueBool)
            {
                //limits not active, no check needed
                return true;
            }

            // Both limits must be readable before any comparison. If either one is not, a single
            // generic message is shown.
            if (AbsolutePositionLimitCloseDataObject.Value.ValueBase == null
                || AbsolutePositionLimitOpenDataObject.Value.ValueBase == null)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorLimitParametersCouldNotBeRead);
                return false;
            }

            //continue with check
            return null;
        }

        /// <summary>
        /// Checks if the position is valid in regards to the absolute limits of linear profox
        /// </summary>
        /// <param name="positionToCheck">Can be in increments (discrete) or pos points</param>
        /// <param name="endPositionSelection"></param>
        /// <returns></returns>
        protected override bool CheckProductSpecificConditionsForExtendedSetEndPositionProcedure(uint positionToCheck, EndPositionSelection endPositionSelection)
        {
            // A non-null pre-check ends the method with its value; only null goes on to the limit
            // comparison below.
            var preCheck = LinearProfoxLimitsPreCheck();
            if (preCheck != null)
            {
                //there was some error
                return preCheck.Value;
            }

            //there are no int values, so decimal values have to be used for comparison

            var limitClose = AbsolutePositionLimitCloseDataObject.Value.Value;
            var limitOpen = AbsolutePositionLimitOpenDataObject.Value.Value;

            // The position is passed as an unsigned count and the limits as decimals; the uint
            // converts implicitly to decimal for the comparisons inside the helper.
            var checkResult = CheckPositionInRelationToLinearLimits(positionToCheck, limitClose, limitOpen,
                PositionViewModel.PositionCalculator.Inputs.Rotation);

            if (!checkResult)
            {
                // The message names the end position being set. Any other selection value throws
                // rather than failing silently.
                switch (endPositionSelection)
                {
                    case EndPositionSelection.Close:
                        MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorPositionForCloseExceedsLimits);
                        break;
                    case EndPositionSelection.Open:
                        MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorPositionForOpenExceedsLimits);
                        break;
                    default: throw new ArgumentOutOfRangeException(nameof(endPositionSelection), endPositionSelection, null);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if the position is valid in regards to the absolute limits of linear profox
        /// </summary>
        /// <param name="endPositionSelection"></param>
        /// <param name="setAlsoOppositeEndPosition"></param>
        /// <returns></returns>
        protected override bool CheckProductSpecificConditionsForDefaultSetEndPositionProcedure(EndPositionSelection endPositionSelection, bool setAlsoOppositeEndPosition)
        {
            // Same pre-check contract as the extended procedure: true or false is returned as is,
            // and null continues.
            var preCheck = LinearProfoxLimitsPreCheck();
            if (preCheck != null)
            {
                //there was some error
                return preCheck.Value;
            }

            //there are no int values, so decimal values have to be used for comparison

            var limitClose = AbsolutePositionLimitCloseDataObject.Value.Value;
            var limitOpen = AbsolutePositionLimitOpenDataObject.Value.Value;

            // In the default procedure, the current actual position becomes the selected end
            // position, so that position is what gets checked.
            var checkResultCurrentPosition = CheckPositionInRelationToLinearLimits(PositionViewModel.PositionCalculator.Inputs.IncrementsActual, limitClose, limitOpen,
                PositionViewModel.PositionCalculator.Inputs.Rotation);

            if (!checkResultCurrentPosition)
            {
                switch (endPositionSelection)
                {
                    case EndPositionSelection.Close:
                        MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorPositionForCloseExceedsLimits);
                        break;
                    case EndPositionSelection.Open:
                        MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorPositionForOpenExceedsLimits);
                        break;
                    default: throw new ArgumentOutOfRangeException(nameof(endPositionSelection), endPositionSelection, null);
                }
                return false;
            }

            //check opposite end position as well if option is checked
            if (setAlsoOppositeEndPosition)
            {
                uint? oppositePosIncrements;
                switch (endPositionSelection)
                {
                    case EndPositionSelection.Close:
                        oppositePosIncrements = New.IncrementsOpen;
                        break;
                    case EndPositionSelection.Open:
                        oppositePosIncrements = New.IncrementsClose;
                        break;
                    default: throw new ArgumentOutOfRangeException(nameof(endPositionSelection), endPositionSelection, null);
                }


                var checkResultOppositePos = CheckPositionInRelationToLinearLimits(oppositePosIncrements, limitClose, limitOpen,
                    PositionViewModel.PositionCalculator.Inputs.Rotation);

                // The messages are swapped relative to the first check because the failing value
                // belongs to the opposite end. For example, setting Close with a bad opposite
                // value reports the Open error.
                if (!checkResultOppositePos)
                {
                    switch (endPositionSelection)
                    {
                        case EndPositionSelection.Close:
                            MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorPositionForOpenExceedsLimits);
                            break;
                        case EndPositionSelection.Open:
                            MessageBoxEx.ShowError(View, SoftwareTexts.T_SetEndPositions_ProfoxL_ErrorPositionForCloseExceedsLimits);
                            break;

                        default: throw new ArgumentOutOfRangeException(nameof(endPositionSelection), endPositionSelection, null);
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// When close &lt;= open for clockwise rotation, the position must lie inside [close,
        /// open]: with close 100 and open 500, 50 fails and 300 passes. When close &gt; open, only
        /// values strictly between them fail: with close 500 and open 100, 300 fails while 50, 100
        /// and 600 pass. Counterclockwise rotation mirrors this with open and close swapped. A null
        /// rotation rejects, and any other rotation value accepts.
        /// </summary>
        private static bool CheckPositionInRelationToLinearLimits(uint? positionToCheck, decimal? limitClose, decimal? limitOpen, Rotation? rotation)
        {
            if (rotation == null)
            {
                return false;
            }
            if (rotation == Rotation.Clockwise)
            {
                if (limitClose <= limitOpen)
                {
                    if (positionToCheck < limitClose || positionToCheck > limitOpen)
                    {
                        return false;
                    }
                }
                else
                {
                    if (positionToCheck < limitClose && positionToCheck > limitOpen)
                    {
                        return false;
                    }
                } 
            }else if (rotation == Rotation.CounterClockwise)
            {
                if (limitOpen <= limitClose)
                {
                    if (positionToCheck < limitOpen || positionToCheck > limitClose)
                    {
                        return false;
                    }
                }
                else
                {
                    if (positionToCheck < limitOpen && positionToCheck > limitClose)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// convert given unit based stroke value to increments for discrete mode value setting
        /// </summary>
        /// <param name="unitBasedStroke">null if current stroke value could not be read</param>
        /// <param name="maxStroke">null if current max stroke value could not be read</param>
        /// <returns>null if input values are null</returns>
        protected override long? ConvertUnitBaseToIncrements(double? unitBasedStroke, uint? maxStroke)
        {
            // Either input being null yields null, so callers can tell an unreadable value apart
            // from a real zero.
            if (unitBasedStroke == null)
            {
                return null;
            }

            if (maxStroke == null)
            {
                return null;
            }

            // Types that have no factor leave this at 0, so they convert to 0 increments rather
            // than null; any enum value not listed throws.
            double incrementsFactor = 0;
            switch (ProfoxType)
            {

                case Enums.ProfoxType.FsCqm:
                case Enums.ProfoxType.FsClm:
                case Enums.ProfoxType.Undefined:
                case null:
                    break;
                case Enums.ProfoxType.Cqm:
                    // Example: 90 degrees times 103.83996831055653 gives 9345.597…, which rounds
                    // to 9346.
                    incrementsFactor = unitBasedStroke.Value * PROFOX_DIGITS_PER_DEGREE; // Umdrehungszähler gibt es nicht
                    break;
                case Enums.ProfoxType.Cmm:
                    // The unit here is whole turns, so 360 degrees per turn applies. Example: 2.5
                    // turns → 900 × 103.84 ≈ 93455.97 → 93456.
                    incrementsFactor = unitBasedStroke.Value * 360 * PROFOX_DIGITS_PER_DEGREE;
                    break;
                case Enums.ProfoxType.Clm:
                    switch (ClmType)
                    {
                        case ProfoxClmType.Clm25:
                        case ProfoxClmType.Clm30:
                        case ProfoxClmType.Clm40:
                        case ProfoxClmType.Undefined:
                        case null:
                            break;
                        case ProfoxClmType.Clm2:
                        case ProfoxClmType.Clm3:
                        case ProfoxClmType.Clm6:
                            // Example: a stroke of 10 on CLM 2/3/6 gives 10 × 120 × 103.84 ≈
                            // 124607.96, which rounds to 124608.
                            incrementsFactor = unitBasedStroke.Value * 120 * PROFOX_DIGITS_PER_DEGREE;
                            break;
                        case ProfoxClmType.Clm10:
                        case ProfoxClmType.Clm15:
                        case ProfoxClmType.Clm18:
                            incrementsFactor = unitBasedStroke.Value * 90 * PROFOX_DIGITS_PER_DEGREE;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Rounding away from zero before the cast means a .5 fraction moves up in magnitude
            // instead of being truncated; the cast to long then drops only the zero fraction.
            return (long)Math.Round(incrementsFactor, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so none of these identifiers may already have
        /// been added by the caller or the base class. The callbacks are invoked with the raw
        /// response strings of their parameters.
        /// </summary>
        protected override void AddProductSpecificDataObjects(Dictionary<string, Action<string>> dataObjectsWithAction)
        {
            dataObjectsWithAction.Add(PrmProfoxType, UpdateProfoxType);
            dataObjectsWithAction.Add(PrmProfoxQuarterTurnActuatorType, UpdateProfoxQuarterTurnActuatorType);
            dataObjectsWithAction.Add(PrmProfoxMultiTurnActuatorType, UpdateProfoxMultiTurnActuatorType);
            dataObjectsWithAction.Add(PrmProfoxLinearActuatorType, ProfoxLinearActuatorType);
            // A null action loads the object without an update callback; the limit values are then
            // read directly from the data objects in the Check overrides.
            dataObjectsWithAction.Add(PrmAbsolutePositionLimitActivationIdentifier, null); //objects are loaded, but they are read only once (not in update loop)
            dataObjectsWithAction.Add(PrmAbsolutePositionLimitCloseIdentifier, null);
            dataObjectsWithAction.Add(PrmAbsolutePositionLimitOpenIdentfier, null);
        }

        /// <summary>
        /// The exact inverse of ConvertUnitBaseToIncrements, without rounding. Example: 9346
        /// increments on Cqm gives about 90.004 degrees. Unlike the forward conversion, types
        /// without a factor return null here, which the constructor turns into a maximum of 0.
        /// </summary>
        protected override double? ConvertIncrementsToUnitBase(long? increments)
        {
            double? unitBasedStroke = null;
            if (increments != null)
            {
                switch (ProfoxType)
                {
                    case Enums.ProfoxType.FsCqm:
                    case Enums.ProfoxType.FsClm:
                    case Enums.ProfoxType.Undefined:
                    case null:
                        break;
                    case Enums.ProfoxType.Cqm:
                        unitBasedStroke = increments.Value / PROFOX_DIGITS_PER_DEGREE;
                        break;
                    case Enums.ProfoxType.Cmm:
                        unitBasedStroke = increments.Value / (360 * PROFOX_DIGITS_PER_DEGREE);
                        break;
                    case Enums.ProfoxType.Clm:
                        switch (ClmType)
                        {
                            case ProfoxClmType.Clm25:
                            case ProfoxClmType.Clm30:
                            case ProfoxClmType.Clm40:
                            case ProfoxClmType.Undefined:
                            case null:
                                break;
                            case ProfoxClmType.Clm2:
                            case ProfoxClmType.Clm3:
                            case ProfoxClmType.Clm6:
                                // Example: 124608 increments on CLM 2/3/6 divided by 120 × 103.84
                                // gives about 10.000003, recovering the stroke of 10 converted
                                // above.
                                unitBasedStroke = increments.Value / (120 * PROFOX_DIGITS_PER_DEGREE);
                                break;
                            case ProfoxClmType.Clm10:
                            case ProfoxClmType.Clm15:
                            case ProfoxClmType.Clm18:
                                unitBasedStroke = increments.Value / (90 * PROFOX_DIGITS_PER_DEGREE);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // Any ProfoxType value not named above throws, the same as in the forward
                    // conversion.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return unitBasedStroke;
        }
    }
}
