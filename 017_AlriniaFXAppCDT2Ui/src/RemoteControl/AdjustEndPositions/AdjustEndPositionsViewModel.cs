/*
 * Lets a user set an actuator's close and open end positions from the tool in three ways: one end
 * at a time, one end plus a stroke that places the opposite end, or both ends at once as offsets
 * from the current position. The constructor wires many CombineLatest pipelines that share state
 * through the Actual and New objects. Some turn the position calculator's increments into
 * unit-based values on Actual, some turn the user's unit-based input on New back into absolute MWG
 * counts, and one keeps MwgEndPositionsInvalid current. Most of them also take RecalcTriggerObs,
 * so any assignment to RecalcTrigger re-runs them. Device writes follow a fixed order: cancel any
 * pending adjust session for an end, write the begin-adjust command, optionally write the stroke,
 * then write the commit or relative command. Raw values read back through DataObjectsWithAction
 * update the MWG version and service-interface flags that gate these steps.
 */
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Position;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions.MwgCalculator.Models;
using DataObjectHelper = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper;
using ParameterId = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    /// <summary>
    /// Abstract base for the end-position workflow. Derived classes supply the conversion between
    /// raw increments and the product's stroke unit, add their own data objects, and may veto an
    /// attempt through the two virtual CheckProductSpecificConditions methods.
    /// </summary>
    public abstract class AdjustEndPositionsViewModel : RemoteControlBaseViewModel
    {
        /// <summary>
        /// Source of the connection state, the device user level and the firmware version used in
        /// the precondition checks and error messages.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        /// <summary>
        /// Consulted only for IsDriving, so an end position is never committed while the actuator
        /// is moving.
        /// </summary>
        private readonly DriveCommandViewModel _driveCommandViewModel;
        /// <summary>
        /// Used to take control before an adjust session starts and to check IsControlled before
        /// anything is committed.
        /// </summary>
        private readonly TakeControlViewModel _takeControlViewModel;
        /// <summary>
        /// Taken from the physical device view model in the constructor;
        /// CheckPreconditionsForSettingEndPositions reads its current device user level.
        /// </summary>
        private readonly DeviceAuthorizationService _deviceAuthorizationService;

        /// <summary>
        /// One of the two raw read-back values that CancelSetEndPositionAsync treats as meaning no
        /// adjust command is pending for an end, so no cancel is written.
        /// </summary>
        private const string DEFAULT_END_POS_SETTING_VALUE = "0";

        /// <summary>
        /// The other idle read-back value. A successful read of either this or
        /// DEFAULT_END_POS_SETTING_VALUE lets CancelSetEndPositionAsync return true without
        /// contacting the device again.
        /// </summary>
        private const string INITIAL_END_POS_SETTING_VALUE = "-1";

        /// <summary>
        /// Built on the first access to DataObjectsWithAction and reused afterwards, so
        /// AddProductSpecificDataObjects runs at most once per instance.
        /// </summary>
        private Dictionary<string,Action<string>> _dataObjectsWithAction;

        /// <summary>
        /// Stays null until the device value has been read.
        /// CheckPreconditionsForSettingEndPositions rejects null just as it rejects false.
        /// </summary>
        private bool? _shouldMwgBeAvailable;

        /// <summary>
        /// Null until read. The precondition check uses GetValueOrDefault, so an unread value
        /// blocks a session exactly like false.
        /// </summary>
        private bool? _isEndPositionCommandViaServiceInterfaceActive;

        /// <summary>
        /// Null until read; like the active flag, an unread value counts as locked when
        /// preconditions are checked.
        /// </summary>
        private bool? _isEndPositionCommandViaServiceInterfaceUnlocked;

        /// <summary>
        /// Written only by the product/actuator pipeline in the constructor. Combinations that
        /// pipeline does not cover leave both values null.
        /// </summary>
        private string _productBasedStrokeUnit;
        private string _productBasedStrokeName;

        /// <summary>
        /// Plain view flag with change notification; this class never reads it for any calculation.
        /// </summary>
        private bool _showIncrementValues;

        private bool _showSettingsTable;

        /// <summary>
        /// Upper limit, in the product's stroke unit, for the validation in SetEndPositionAsync and
        /// SetEndPositionsRelativeToCurrentPositionAsync. It starts at 0 and only derived classes
        /// can set it, so until one does, any positive stroke fails those checks.
        /// </summary>
        private double _maxUnitBasedStrokeValue;

        /// <summary>
        /// Seeded once from the physical device's product type; this class never pushes a new value
        /// into it, so ProductType keeps its construction-time value here.
        /// </summary>
        private readonly BehaviorSubjectEx<ProductType> _productTypeSubject;

        /// <summary>
        /// The order of steps matters: PositionViewModel, Actual and New are assigned before the
        /// pipelines subscribe, because the pipeline lambdas read them. The MWG data object is
        /// resolved before any command is created, so construction fails early when it is missing.
        /// </summary>
        protected AdjustEndPositionsViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, PositionViewModel positionViewModel, DriveCommandViewModel driveCommandViewModel, TakeControlViewModel takeControlViewModel) : base(physicalDeviceViewModel)
        {
            // Set before the commands are created. The toggle commands read this through its
            // observable with GetValueOrDefault(false), and the subject otherwise starts at null,
            // which would keep all three disabled.
            IsSettingEndPositionsSupportedByCurrentProduct = true;

            // Seeds ProductTypeObs, which the unit-label pipeline below combines with
            // ActuatorTypeObs.
            _productTypeSubject = new BehaviorSubjectEx<ProductType>(physicalDeviceViewModel.ProductType);
            PositionViewModel = positionViewModel;

            // Actual holds values derived from the device's current state; New holds the positions
            // the user proposes. Both are read and written by the pipelines that follow.
            Actual = new ActuatorUnitBasedMwgPositions();
            // Relative-to-current-position calculation is switched on only when the device reports
            // support for it. While it is on, a later pipeline forces both SetBoth sides on and
            // derives close and open from the total stroke and the valve percentage.
            New = new UserDefinedMwgPositions
            {
                CalculationViaTotalStrokeAndCurrentValvePosition =
                    physicalDeviceViewModel.RenlanixDeviceInfoService.IsSetEndpositionRelativeToCurrentPositionSupported
            };

            // Receives this instance as its source, so it must be created after Actual and New
            // exist.
            GraphicalOutputViewModel = new GraphicalOutput.GraphicalOutputViewModel(this);

            // Maps product and actuator type to the stroke unit and label shown beside stroke
            // values. For example, Renlanix with PartTurn gives "°" and the swivel-angle label,
            // and PROFOX with Linear gives "mm". The selector's return value is discarded; the
            // property writes are the only purpose, which is why Subscribe takes no handler.
            this.ProductTypeObs.CombineLatest(this.ActuatorTypeObs,
                    (productType, actuatorType) =>
                    {
                        // Any combination that no case matches, such as Renlanix with Linear or
                        // any actuator type still at Undefined, leaves both values null and clears
                        // what was shown before.
                        string strokeUnit = null;
                        string strokeName = null;

                        switch (productType)
                        {
                            case ProductType.Renlanix:
                                switch (actuatorType)
                                {
                                    case ActuatorType.MultiTurn:
                                        strokeUnit = SoftwareTexts.T_AdjustEndPositionsViewModel_Revolutions;
                                        strokeName = SoftwareTexts.T_RemoteControlDialog_Stroke_3709;
                                        break;
                                    case ActuatorType.PartTurn:
                                        strokeUnit = "°";
                                        strokeName = SoftwareTexts.T_RemoteControl_SwivleAngle;
                                        break;
                                }

                                break;
                            // iMatic ignores the actuator type and always shows revolutions and
                            // the stroke label.
                            case ProductType.iMatic:
                                strokeUnit = SoftwareTexts.T_AdjustEndPositionsViewModel_Revolutions;
                                strokeName = SoftwareTexts.T_RemoteControlDialog_Stroke_3709;
                                break;
                            case ProductType.PROFOX:
                                switch (actuatorType)
                                {
                                    case ActuatorType.MultiTurn:
                                        strokeUnit = SoftwareTexts.T_AdjustEndPositionsViewModel_Revolutions;
                                        strokeName = SoftwareTexts.T_RemoteControlDialog_Stroke_3709;
                                        break;
                                    case ActuatorType.PartTurn:
                                        strokeUnit = "°";
                                        strokeName = SoftwareTexts.T_RemoteControl_SwivleAngle;
                                        break;
                                    case ActuatorType.Linear:
                                        strokeUnit = "mm";
                                        strokeName = SoftwareTexts.T_RemoteControlDialog_Stroke_3709;
                                        break;
                                }

                                break;
                        }

                        this.ProductBasedStrokeUnit = strokeUnit;
                        this.ProductBasedStrokeName = strokeName;

                        return strokeUnit;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            _physicalDeviceViewModel = physicalDeviceViewModel;
            _driveCommandViewModel = driveCommandViewModel;
            _takeControlViewModel = takeControlViewModel;
            _deviceAuthorizationService = _physicalDeviceViewModel.DeviceAuthorizationService;

            // Looks up the data object whose identifier PrmIsMwgAvailable yields. A null result
            // throws, so an instance cannot exist without it.
            this.Prm606MwgVersionDataObject = _physicalDeviceViewModel.RenlanixService.DataDefinitionServiceRenlanix
                .DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(this.PrmIsMwgAvailable);

            if (this.Prm606MwgVersionDataObject == null)
            {
                throw new InvalidOperationException(nameof(this.Prm606MwgVersionDataObject));
            }

            // Both flags are captured once here and never refreshed, so later changes to the
            // device info are not reflected in them.
            this.IsSetEndPositionsWithStrokeSupported = this.DeviceInfoService.IsSetEndPositionsWithStrokeSupported;
            this.IsSetEndPositionRelativeToCurrentPositionExtendedSupported =
                this.DeviceInfoService.IsSetEndpositionRelativeToCurrentPositionExtendedSupported;

            // ReSharper disable once AsyncVoidLambda
            this.ToggleSelectEndPositionCloseCommand = ReactiveCommand.CreateFromTask(this.ToggleSelectEndPositionClose,
                this.IsSettingEndPositionsSupportedByCurrentProductObs.CombineLatest(this.EndPositionOpenSelectedObs,
                    this.SetBothEndPositionsSelectedObs, this.MwgVersionObs, this.UserLevelObs, this.IsBusyObs,
                    (settingEndPositionsSupported, endPositionOpenSelected, setBothEndPositionsSelected, mwgVersion,
                     currentUserLevel, isBusy) =>
                        !isBusy &&
                        settingEndPositionsSupported.GetValueOrDefault(false) &&
                        (mwgVersion != null && !endPositionOpenSelected &&
                         !setBothEndPositionsSelected &&
                         this._physicalDeviceViewModel.RenlanixDeviceInfoService.IsSetEndPositionsViaToolSupported &&
                         currentUserLevel >= 4))
            ).DisposeWith(this.CompositeDisposable);

            // ReSharper disable once AsyncVoidLambda
            this.ToggleSelectEndPositionOpenCommand = ReactiveCommand.CreateFromTask(this.ToggleSelectEndPositionOpen,
                this.IsSettingEndPositionsSupportedByCurrentProductObs.CombineLatest(this.EndPositionCloseSelectedObs,
                    this.SetBothEndPositionsSelectedObs, this.MwgVersionObs, this.UserLevelObs, this.IsBusyObs,
                    (settingEndPositionsSupported, endPositionCloseSelected, setBothEndPositionsSelected, mwgVersion,
                     currentUserLevel, isBusy) =>
                        !isBusy &&
                        settingEndPositionsSupported.GetValueOrDefault(false) &&
                        (mwgVersion != null && !endPositionCloseSelected &&
                         !setBothEndPositionsSelected &&
                         this.DeviceInfoService.IsSetEndPositionsViaToolSupported &&
                         currentUserLevel >= 4))
            ).DisposeWith(this.CompositeDisposable);

            // ReSharper disable once AsyncVoidLambda
            this.ToggleSelectSetBothEndPositionsCommand = ReactiveCommand.CreateFromTask(this.ToggleSelectSetBothEndPositions,
                this.IsSettingEndPositionsSupportedByCurrentProductObs.CombineLatest(this.EndPositionCloseSelectedObs,
                    this.EndPositionOpenSelectedObs, this.MwgVersionObs, this.UserLevelObs, this.IsBusyObs, (
                        settingEndPositionsSupported, endPositionCloseSelected, endPositionOpenSelected, mwgVersion,
                        currentUserLevel, isBusy) =>
                        !isBusy &&
                        settingEndPositionsSupported.GetValueOrDefault(false) &&
                        (mwgVersion != null && !endPositionCloseSelected &&
                         !endPositionOpenSelected &&
                         this.DeviceInfoService.IsSetEndPositionsViaToolSupported &&
                         currentUserLevel >= 4))
            ).DisposeWith(this.CompositeDisposable);

            // ReSharper disable once AsyncVoidLambda
            this.SetEndPositionCommand = ReactiveCommand.CreateFromTask(
                    async () => await this.SetEndPositionAsync(false))
                .DisposeWith(this.CompositeDisposable);

            // ReSharper disable once AsyncVoidLambda
            this.SetEndPositionWithStrokeCommand = ReactiveCommand.CreateFromTask(
                    async () => await this.SetEndPositionAsync(true))
                .DisposeWith(this.CompositeDisposable);

            // ReSharper disable once AsyncVoidLambda
            this.SetEndPositionsRelativeToActualPositionCommand =
                ReactiveCommand.CreateFromTask(this.SetEndPositionsRelativeToCurrentPositionAsync)
                    .DisposeWith(this.CompositeDisposable);

            // Chooses the stroke the calculator reports for the case where the current position
            // would become close, or the one where it would become open, depending on which single
            // end is selected; close wins if both flags are on. With neither selected, null is
            // passed to ConvertIncrementsToUnitBase. SetEndPositionAsync rejects a null or
            // negative CalculatedStroke, and the opposite-end pipeline copies it into
            // New.UnitBasedStroke.
            this.PositionViewModel.PositionCalculator.Outputs.ActualIncrementsStrokeIfActualIsCloseObs.CombineLatest(
                this.PositionViewModel.PositionCalculator.Outputs.ActualIncrementsStrokeIfActualIsOpenObs,
                this.EndPositionCloseSelectedObs,
                this.EndPositionOpenSelectedObs, this.RecalcTriggerObs, (strokeIfClose, strokeIfOpen,
                    closeSelected, openSelected, _) =>
                {
                    uint? incrementsStroke = null;
                    if (closeSelected)
                    {
                        incrementsStroke = strokeIfClose;
                    }
                    else if (openSelected)
                    {
                        incrementsStroke = strokeIfOpen;
                    }

                    this.Actual.CalculatedStroke = this.ConvertIncrementsToUnitBase(incrementsStroke);

                    return true;
                }).Subscribe().DisposeWith(this.CompositeDisposable);

            // Mirrors the calculator's current stroke into Actual.Stroke in product units. The
            // SetBoth close-only branch and the prefill of New's stroke outside SetBoth mode both
            // depend on this value.
            this.PositionViewModel.PositionCalculator.Outputs.IncrementsStrokeObs.CombineLatest(
                    this.RecalcTriggerObs,
                    (stroke, _) =>
                    {
                        this.Actual.Stroke = this.ConvertIncrementsToUnitBase(stroke);
                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Converts the user's unit-based stroke to increments using its absolute value, so
            // entering -12 or 12 yields the same count; a null stroke clears New.IncrementsStroke.
            // SetEndPositionAsync writes this count when the opposite end is set too, and the
            // plausibility check compares it with maxStroke.
            this.New.UnitBasedStrokeObs.CombineLatest(
                    this.PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs, this.RecalcTriggerObs,
                    (stroke, maxStroke, _) =>
                    {
                        this.New.IncrementsStroke =
                            stroke != null
                                ? (uint?) this.ConvertUnitBaseToIncrements(Math.Abs((double) stroke), maxStroke)
                                : null;
                        return true;
                    }
                )
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Keeps Actual.ActualPosition, the current position measured from the device's close
            // end in product units, in step with the calculator. The SetBoth branches use it to
            // derive the offset of the end that stays in place.
            this.PositionViewModel.PositionCalculator.Outputs.ActualIncrementsStrokeRelativeToCloseObs.CombineLatest(
                    this.RecalcTriggerObs,
                    (incrementsStrokeRelativeToClose, _) =>
                    {
                        this.Actual.ActualPosition =
                            this.ConvertIncrementsToUnitBase(incrementsStrokeRelativeToClose);
                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // When the opposite end is set as well, computes that end's absolute MWG count from
            // the current count and the user's stroke, wrapping around the count range. The two
            // ignored selection observables only make the calculation re-run; the lambda reads the
            // selection through the properties.
            this.PositionViewModel.PositionCalculator.Inputs.RotationObs.CombineLatest(
                    this.PositionViewModel.PositionCalculator.Inputs.IncrementsActualObs,
                    this.New.UnitBasedStrokeObs, this.SetOppositeEndPositionObs,
                    this.PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs,
                    this.EndPositionOpenSelectedObs, this.EndPositionCloseSelectedObs, this.RecalcTriggerObs, (
                        rotation,
                        actualIncrements,
                        userUnitBasedStroke,
                        setOppositeEndPosition,
                        maxStroke,
                        _,
                        _,
                        _) =>
                    {
                        // Resolution and maximum are read directly rather than observed, so a
                        // change to them alone does not re-run this pipeline; setting
                        // RecalcTrigger does. Returning false here leaves New's counts as they
                        // were.
                        if (rotation == null || actualIncrements == null || !setOppositeEndPosition ||
                            userUnitBasedStroke == null
                            || PositionViewModel.PositionCalculator.Inputs.MwgResolutionIncrements == null ||
                            PositionViewModel.PositionCalculator.Inputs.MwgMaxIncrementValue == null)
                        {
                            return false;
                        }

                        long? incrementBasedStroke = this.ConvertUnitBaseToIncrements(
                            Math.Abs((double) userUnitBasedStroke), maxStroke);

                        if (incrementBasedStroke == null)
                        {
                            return false;
                        }

                        // Clockwise: with close selected, open lies stroke counts above the
                        // current count; with open selected, close lies below it. The
                        // counter-clockwise case reverses both directions.
                        switch (rotation)
                        {
                            case Enums.Rotation.Clockwise:
                                if (this.EndPositionCloseSelected)
                                {
                                    // Example, assuming a resolution of 4096 and a maximum of
                                    // 4095: a current count of 4000 plus a stroke of 200 gives
                                    // 4200, which exceeds the maximum and wraps to 4200 - 4096 =
                                    // 104.
                                    long incrementsProcess1 = (long) actualIncrements + incrementBasedStroke.Value;

                                    if (incrementsProcess1 > PositionViewModel.PositionCalculator.Inputs
                                            .MwgMaxIncrementValue)
                                    {
                                        // A single subtraction brings the sum back into range as
                                        // long as the stroke is no larger than one resolution
                                        // span.
                                        incrementsProcess1 -=
                                            this.PositionViewModel.PositionCalculator.Inputs
                                                .MwgResolutionIncrements.Value;
                                    }

                                    // The value has been wrapped into the non-negative range at
                                    // this point, so the cast to uint keeps it as is.
                                    this.New.IncrementsOpen = (uint) incrementsProcess1;
                                }
                                else if (this.EndPositionOpenSelected)
                                {
                                    // Example with the same 4096 resolution: a current count of
                                    // 100 minus a stroke of 200 gives -100, which wraps to 3996.
                                    long incrementsProcess2 = (long) actualIncrements - incrementBasedStroke.Value;

                                    if (incrementsProcess2 < 0)
                                    {
                                        incrementsProcess2 +=
                                            this.PositionViewModel.PositionCalculator.Inputs
                                                .MwgResolutionIncrements.Value;
                                    }

                                    this.New.IncrementsClose = (uint) incrementsProcess2;
                                }

                                break;
                            // Mirror of the clockwise case: selecting close places open below the
                            // current count, and selecting open places close above it.
                            case Enums.Rotation.CounterClockwise:
                                if (this.EndPositionCloseSelected)
                                {
                                    long incrementsProcess1 = (long) actualIncrements - incrementBasedStroke.Value;

                                    if (incrementsProcess1 < 0)
                                    {
                                        incrementsProcess1 +=
                                            this.PositionViewModel.PositionCalculator.Inputs
                                                .MwgResolutionIncrements.Value;
                                    }

                                    this.New.IncrementsOpen = (uint) incrementsProcess1;
                                }
                                else if (this.EndPositionOpenSelected)
                                {
                                    long incrementsProcess2 = (long) actualIncrements + incrementBasedStroke.Value;

                                    if (incrementsProcess2 > PositionViewModel.PositionCalculator.Inputs
                                            .MwgMaxIncrementValue)
                                    {
                                        incrementsProcess2 -=
                                            this.PositionViewModel.PositionCalculator.Inputs
                                                .MwgResolutionIncrements.Value;
                                    }

                                    this.New.IncrementsClose = (uint) incrementsProcess2;
                                }

                                break;
                            default:
                                // Any rotation value other than the two handled ones throws from
                                // inside the selector.
                                throw new ArgumentOutOfRangeException(nameof(rotation), rotation, null);
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Set user defined incremental MWG End Positions based upon user defined unit-based MWG End Positions.

            this.SetBothEndPositionsSelectedObs.CombineLatest(this.SetBothEndPositionsSetClosePositionObs,
                    this.SetBothEndPositionsSetOpenPositionObs,
                    this.New.UnitBasedCloseObs,
                    this.New.UnitBasedOpenObs, this.PositionViewModel.PositionCalculator.Inputs.RotationObs,
                    this.PositionViewModel.PositionCalculator.Inputs.IncrementsActualObs,
                    this.PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs,
                    this.RecalcTriggerObs,
                    (setBothEndPositions, setClosePosition,
                     setOpenPosition, userClose, userOpen, rotation, currentPositionIncrements, maxStroke, _) =>
                    {
                        // Acts only while SetBoth mode is on. In single-end mode, New is left
                        // untouched here so the other pipelines own it.
                        if (setBothEndPositions)
                        {
                            // At least one enabled side must carry a value. Otherwise, or when the
                            // current count, maximum stroke or rotation is still unknown, the
                            // derived New values are cleared instead of being left stale.
                            if ((setClosePosition && userClose != null) || (setOpenPosition && userOpen != null))
                            {
                                if (currentPositionIncrements != null && maxStroke != null && rotation != null)
                                {
                                    long? incrementsClose = null;
                                    long? incrementsOpen = null;
                                    // Both sides entered: close is an offset below the current
                                    // position and open an offset above it. For example, close -30
                                    // and open 60 give a stroke of 90 and a UnitBasedActual of 30,
                                    // which is the current position measured from the new close.
                                    if (setClosePosition && setOpenPosition && userClose != null && userOpen != null)
                                    {
                                        this.New.UnitBasedStroke = (double) userOpen - (double) userClose;
                                        incrementsClose = this.ConvertUnitBaseToIncrements((double) userClose,
                                            maxStroke);
                                        incrementsOpen = this.ConvertUnitBaseToIncrements((double) userOpen,
                                            maxStroke);
                                        this.New.UnitBasedActual = -1.0 * (double) userClose;
                                    }
                                    else if (setClosePosition && userClose != null)
                                    {
                                        // Only close entered: open stays where it is, so its
                                        // offset is the distance still available above the current
                                        // position. Example: Stroke 90 and ActualPosition 40 give
                                        // 50; with a user close of -20 the new stroke becomes 70,
                                        // the offsets are -20 and 50, and UnitBasedActual is 20.
                                        double? actualStroke =
                                            this.Actual.Stroke - this.Actual
                                                .ActualPosition; //Open + |Close| (current actual stroke)
                                        this.New.UnitBasedStroke = actualStroke - (double) userClose;
                                        incrementsClose =
                                            this.ConvertUnitBaseToIncrements((double) userClose, maxStroke);
                                        incrementsOpen = this.ConvertUnitBaseToIncrements(actualStroke, maxStroke);
                                        this.New.UnitBasedActual = -1.0 * (double) userClose;
                                    }
                                    else
                                    {
                                        // This branch is reached only when the open side is
                                        // enabled and has a value. Close stays where it is, so its
                                        // offset is the negated ActualPosition. Example:
                                        // ActualPosition 40 and a user open of 30 give a stroke of
                                        // 70 and offsets of -40 and 30.
                                        this.New.UnitBasedStroke = this.Actual.ActualPosition + (double) userOpen;
                                        incrementsClose =
                                            this.ConvertUnitBaseToIncrements(-this.Actual.ActualPosition, maxStroke);
                                        incrementsOpen =
                                            this.ConvertUnitBaseToIncrements((double) userOpen, maxStroke);
                                        this.New.UnitBasedActual = this.Actual.ActualPosition;
                                    }

                                    // Turns the offsets into absolute MWG counts: clockwise adds
                                    // them to the current count, counter-clockwise subtracts them,
                                    // and each result is wrapped once into 0..MwgMaxIncrementValue
                                    // using MwgResolutionIncrements.
                                    long? incrementsCloseAbsolutePosition = null;
                                    long? incrementsOpenAbsolutePosition = null;
                                    switch (rotation)
                                    {
                                        case Enums.Rotation.Clockwise:
                                            {
                                                // Example, clockwise with a 4096 resolution: a
                                                // current count of 100 and a close offset of -300
                                                // give -200, which wraps to 3896. Because the
                                                // arithmetic is nullable, a null offset gives a null
                                                // result.
                                                var incrementsProcess =
                                                    currentPositionIncrements.Value +
                                                    incrementsClose;
                                                incrementsCloseAbsolutePosition = incrementsProcess;
                                                if (incrementsCloseAbsolutePosition < 0)
                                                {
                                                    incrementsCloseAbsolutePosition +=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                if (incrementsCloseAbsolutePosition >
                                                    this.PositionViewModel.PositionCalculator.Inputs
                                                        .MwgMaxIncrementValue)
                                                {
                                                    incrementsCloseAbsolutePosition -=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                incrementsProcess =
                                                    currentPositionIncrements.Value + incrementsOpen;
                                                incrementsOpenAbsolutePosition = incrementsProcess;
                                                if (incrementsOpenAbsolutePosition < 0)
                                                {
                                                    incrementsOpenAbsolutePosition +=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                if (incrementsOpenAbsolutePosition >
                                                    this.PositionViewModel.PositionCalculator.Inputs
                                                        .MwgMaxIncrementValue)
                                                {
                                                    incrementsOpenAbsolutePosition -=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                break;
                                            }
                                        case Enums.Rotation.CounterClockwise:
                                            {
                                                // Counter-clockwise subtracts the offsets. For
                                                // example, a current count of 100 minus an open
                                                // offset of 300 gives -200, which wraps to 3896; a
                                                // negative close offset instead moves the count
                                                // upward.
                                                var incrementsProcess = currentPositionIncrements.Value -
                                                    incrementsClose;
                                                incrementsCloseAbsolutePosition = incrementsProcess;
                                                if (incrementsCloseAbsolutePosition < 0)
                                                {
                                                    incrementsCloseAbsolutePosition +=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                if (incrementsCloseAbsolutePosition >
                                                    this.PositionViewModel.PositionCalculator.Inputs
                                                        .MwgMaxIncrementValue)
                                                {
                                                    incrementsCloseAbsolutePosition -=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                incrementsProcess = currentPositionIncrements.Value - incrementsOpen;
                                                incrementsOpenAbsolutePosition = incrementsProcess;
                                                if (incrementsOpenAbsolutePosition < 0)
                                                {
                                                    incrementsOpenAbsolutePosition +=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                if (incrementsOpenAbsolutePosition >
                                                    this.PositionViewModel.PositionCalculator.Inputs
                                                        .MwgMaxIncrementValue)
                                                {
                                                    incrementsOpenAbsolutePosition -=
                                                        this.PositionViewModel.PositionCalculator.Inputs
                                                            .MwgResolutionIncrements;
                                                }

                                                break;
                                            }
                                    }

                                    // A null absolute position, caused by a null offset or a null
                                    // resolution at a needed wrap, keeps the previous New count
                                    // instead of clearing it.
                                    if (incrementsCloseAbsolutePosition != null)
                                    {
                                        this.New.IncrementsClose = (uint) incrementsCloseAbsolutePosition.Value;
                                    }

                                    if (incrementsOpenAbsolutePosition != null)
                                    {
                                        this.New.IncrementsOpen = (uint) incrementsOpenAbsolutePosition.Value;
                                    }
                                }
                                else
                                {
                                    // The current count, maximum stroke or rotation is not known
                                    // yet, so all derived New values are cleared.
                                    this.New.UnitBasedStroke = null;
                                    this.New.IncrementsClose = null;
                                    this.New.IncrementsOpen = null;
                                    this.New.UnitBasedActual = null;
                                }
                            }
                            else
                            {
                                // SetBoth is on, but neither enabled side has a value, so the
                                // derived New values are cleared as well.
                                this.New.UnitBasedStroke = null;
                                this.New.IncrementsClose = null;
                                this.New.IncrementsOpen = null;
                                this.New.UnitBasedActual = null;
                            }
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Set user defined unit-based MWG End Positions based upon actual MWG position.

            this.SetBothEndPositionsSelectedObs.CombineLatest(this.Actual.StrokeObs,
                    (setBothEndPositions, unitBasedStroke) =>
                    {
                        // Outside SetBoth mode, every change of the device's current stroke
                        // overwrites both the stroke and the total stroke in New. Inside SetBoth
                        // mode, the user's entries are kept.
                        if (!setBothEndPositions)
                        {
                            this.New.UnitBasedStroke = unitBasedStroke;
                            this.New.TotalUnitBasedStroke = unitBasedStroke;
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Wird Stroke über das Einstellform manuell eingegeben, so gehen wir erst einmal davon aus, dass der gesamte Stroke mit der angegebenen Stroke-Größe belegt wird.

            this.SetBothEndPositionsSelectedObs.CombineLatest(
                    this.New.CalculationViaTotalStrokeAndCurrentValvePositionObs,
                    this.New.TotalUnitBasedStrokeObs, this.New.CurrentValvePositionPercentObs,
                    (setBothEndPositions, calcViaTotalStrokeAndValvePos, totalStroke, valvePosition) =>
                    {
                        // Turning on the total-stroke-and-valve-position mode forces both SetBoth
                        // sides on, even while SetBoth itself is off.
                        if (calcViaTotalStrokeAndValvePos)
                        {
                            this.SetBothEndPositionsSetClosePosition = true;
                            this.SetBothEndPositionsSetOpenPosition = true;
                        }

                        // Splits the total stroke by the valve position percentage. With a total
                        // of 90 and a valve position of 25 %, close becomes -22.5 and open 67.5,
                        // so open minus close equals the total. These writes feed the SetBoth
                        // pipeline above through UnitBasedCloseObs and UnitBasedOpenObs.
                        if (setBothEndPositions && calcViaTotalStrokeAndValvePos && totalStroke != null)
                        {
                            this.New.UnitBasedClose = -1.0 * totalStroke.Value * valvePosition / 100.0;
                            this.New.UnitBasedOpen = totalStroke.Value * (100.0 - valvePosition) / 100;
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Prüfung auf Plausibilität MWG-Endlagen.
            this.EndPositionCloseSelectedObs.CombineLatest(this.EndPositionOpenSelectedObs,
                this.PositionViewModel.PositionCalculator.Inputs.RotationObs,
                this.PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs,
                this.PositionViewModel.PositionCalculator.Inputs.IncrementsActualObs,
                this.PositionViewModel.PositionCalculator.Inputs.IncrementsCloseObs,
                this.PositionViewModel.PositionCalculator.Inputs.IncrementsOpenObs,
                this.SetOppositeEndPositionObs,
                this.SetBothEndPositionsSelectedObs, this.SetBothEndPositionsSetClosePositionObs,
                this.SetBothEndPositionsSetOpenPositionObs,
                this.New.IncrementsCloseObs, this.New.IncrementsOpenObs, (endPositionCloseSelected,
                    endPositionOpenSelected,
                    rotation,
                    maxStroke,
                    currentMwgPosition, incrementsClose, incrementsOpen,
                    setAlsoOppositeEndPosition, setBothEndPositionsSelected, setBothCloseSelected, setBothOpenSelected,
                    userDefinedClose, userDefinedOpen) =>
                {
                    // Produces MwgEndPositionsInvalid, which
                    // CheckPreconditionsForSettingEndPosition consults before any commit. When
                    // rotation, maximum stroke, the current count or either of the device's end
                    // counts is missing, the result is false, so nothing is flagged invalid.
                    if (rotation == null || maxStroke == null || currentMwgPosition == null
                        || incrementsOpen == null || incrementsClose == null)
                    {
                        return false;
                    }

                    switch (rotation)
                    {
                        case Enums.Rotation.Clockwise:
                            // Single close end. With the opposite end also set, the result is
                            // invalid only if New's stroke count exceeds the maximum; a null
                            // stroke count passes. Without it, the calculator's validity verdict
                            // for making the current position close is used, and an unknown
                            // verdict counts as invalid.
                            if (endPositionCloseSelected)
                            {
                                if (setAlsoOppositeEndPosition)
                                {
                                    if (this.New.IncrementsStroke > maxStroke)
                                    {
                                        return true;
                                    }
                                }
                                else if (this.PositionViewModel.PositionCalculator.Outputs
                                    .IsActualIncrementsStrokeValidIfActualIsClose != null)
                                {
                                    return !(bool) this.PositionViewModel.PositionCalculator.Outputs
                                        .IsActualIncrementsStrokeValidIfActualIsClose;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else if (endPositionOpenSelected)
                            {
                                if (setAlsoOppositeEndPosition)
                                {
                                    if (this.New.IncrementsStroke > maxStroke)
                                    {
                                        return true;
                                    }
                                }
                                else if (this.PositionViewModel.PositionCalculator.Outputs
                                    .IsActualIncrementsStrokeValidIfActualIsOpen != null)
                                {
                                    return !(bool) this.PositionViewModel.PositionCalculator.Outputs
                                        .IsActualIncrementsStrokeValidIfActualIsOpen;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                // No single end selected: only SetBoth mode is checked, and
                                // outside it the result stays false.
                                if (setBothEndPositionsSelected)
                                {
                                    // Close only: measures the clockwise span from the new close
                                    // up to the device's open end. Example with a 4096 resolution:
                                    // open 100 and a new close of 4000 take the wrap branch, 4096
                                    // - 4000 + 100 = 196 counts, which is compared with maxStroke.
                                    if (setBothCloseSelected && !setBothOpenSelected && userDefinedClose != null)
                                    {
                                        if (incrementsOpen >= userDefinedClose)
                                        {
                                            if (incrementsOpen - userDefinedClose > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if ((this.PositionViewModel.PositionCalculator.Inputs
                                                     .MwgResolutionIncrements - userDefinedClose +
                                                 incrementsOpen) > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else if (setBothOpenSelected && !setBothCloseSelected && userDefinedOpen != null)
                                    {
                                        if (incrementsClose <= userDefinedOpen)
                                        {
                                            if (userDefinedOpen - incrementsClose > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if ((this.PositionViewModel.PositionCalculator.Inputs
                                                     .MwgResolutionIncrements - incrementsClose +
                                                 userDefinedOpen) > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else if (setBothCloseSelected && setBothOpenSelected && userDefinedClose != null &&
                                             userDefinedOpen != null)
                                    {
                                        if (userDefinedOpen >= userDefinedClose)
                                        {
                                            if (userDefinedOpen - userDefinedClose > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if ((this.PositionViewModel.PositionCalculator.Inputs
                                                     .MwgResolutionIncrements - userDefinedClose +
                                                 userDefinedOpen) > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // SetBoth is on but no side is both enabled and filled in,
                                        // so the result is flagged invalid and no commit is
                                        // allowed.
                                        return true;
                                    }
                                }
                            }

                            break;
                        // Counter-clockwise uses the same structure with the span measured the
                        // other way round, from open up to close. For example, with open 4000 and
                        // a new close of 100: 4096 - 4000 + 100 = 196.
                        case Enums.Rotation.CounterClockwise:
                            if (endPositionCloseSelected)
                            {
                                if (setAlsoOppositeEndPosition)
                                {
                                    if (this.New.IncrementsStroke > maxStroke)
                                    {
                                        return true;
                                    }
                                }
                                else if (this.PositionViewModel.PositionCalculator.Outputs
                                    .IsActualIncrementsStrokeValidIfActualIsClose != null)
                                {
                                    return !(bool) this.PositionViewModel.PositionCalculator.Outputs
                                        .IsActualIncrementsStrokeValidIfActualIsClose;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else if (endPositionOpenSelected)
                            {
                                if (setAlsoOppositeEndPosition)
                                {
                                    if (this.New.IncrementsStroke > maxStroke)
                                    {
                                        return true;
                                    }
                                }
                                else if (this.PositionViewModel.PositionCalculator.Outputs
                                    .IsActualIncrementsStrokeValidIfActualIsOpen != null)
                                {
                                    return !(bool) this.PositionViewModel.PositionCalculator.Outputs
                                        .IsActualIncrementsStrokeValidIfActualIsOpen;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (setBothEndPositionsSelected)
                                {
                                    if (setBothCloseSelected && !setBothOpenSelected && userDefinedClose != null)
                                    {
                                        if (userDefinedClose >= incrementsOpen)
                                        {
                                            if (userDefinedClose - incrementsOpen > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if ((this.PositionViewModel.PositionCalculator.Inputs
                                                     .MwgResolutionIncrements - incrementsOpen +
                                                 userDefinedClose) > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else if (setBothOpenSelected && !setBothCloseSelected && userDefinedOpen != null)
                                    {
                                        if (userDefinedOpen <= incrementsClose)
                                        {
                                            if (incrementsClose - userDefinedOpen > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if ((this.PositionViewModel.PositionCalculator.Inputs
                                                     .MwgResolutionIncrements - userDefinedOpen +
                                                 incrementsClose) > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else if (setBothCloseSelected && setBothOpenSelected && userDefinedClose != null &&
                                             userDefinedOpen != null)
                                    {
                                        if (userDefinedClose >= userDefinedOpen)
                                        {
                                            if (userDefinedClose - userDefinedOpen > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                        else
                                        {
                                            if ((this.PositionViewModel.PositionCalculator.Inputs
                                                     .MwgResolutionIncrements - userDefinedOpen +
                                                 userDefinedClose) > maxStroke)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                            }

                            break;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(rotation), rotation, null);
                    }

                    // Every path that does not return true falls through to here, which means
                    // valid.
                    return false;
                })
                .Subscribe(x => this.MwgEndPositionsInvalid = x
                ).DisposeWith(this.CompositeDisposable);

            // Auswirkung des SetOppositeEndPosition-Schalters auf Eingabefeld-Inhalte in Stroke-Einstellungsansicht

            this.SetOppositeEndPositionObs.CombineLatest(
                    this.PositionViewModel.PositionCalculator.Inputs.RotationObs, this.RecalcTriggerObs,
                    (setOppositeEndPosition, _, _) =>
                    {
                        // Switching on the opposite-end option, changing the rotation or setting
                        // RecalcTrigger copies the calculator's stroke for the selected end into
                        // New.UnitBasedStroke, replacing any value typed earlier.
                        if (setOppositeEndPosition)
                        {
                            this.New.UnitBasedStroke = this.Actual.CalculatedStroke;
                        }

                        return true;
                    }
                )
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Gesamthub setzt sich zusammen aus Endlagen-Offset + Actual-Position. Letztere kann nach Zifferneingabe aktualisiert werden.

            this.PositionViewModel.PositionCalculator.Inputs.RotationObs.CombineLatest(
                    this.New.CalculationViaTotalStrokeAndCurrentValvePositionObs,
                    this.SetBothEndPositionsSetClosePositionObs, this.RecalcTriggerObs,
                    (rotation, calculationViaTotalStrokeAndCurrentValvePosition, setBothEndPositionsSetClosePosition,
                        _) =>
                    {
                        // Prefills the close offset from the current position relative to the
                        // device's close end, unless the total-stroke mode derives it. The
                        // calculator value is negated, so a position above close becomes a
                        // negative close offset.
                        if (rotation != null && setBothEndPositionsSetClosePosition &&
                            !calculationViaTotalStrokeAndCurrentValvePosition)
                        {
                            if (this.PositionViewModel.PositionCalculator.Outputs
                                .ActualIncrementsStrokeRelativeToClose != null)
                            {
                                var unitBasedActual =
                                    this.ConvertIncrementsToUnitBase(-this.PositionViewModel.PositionCalculator
                                        .Outputs.ActualIncrementsStrokeRelativeToClose.Value);

                                // Without extended firmware support, a positive close offset is
                                // replaced by 0; for example, +10 becomes 0.
                                if (unitBasedActual > 0.0 && !this.IsSetEndPositionRelativeToCurrentPositionExtendedSupported)
                                {
                                    unitBasedActual = 0.0; // Bei alten Firmwareständen wirkt SetEndpositionRelativeToCurrentPosition nur für die Close-Endlage.
                                }

                                this.New.UnitBasedClose = unitBasedActual;
                            }
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);

            // Open counterpart of the pipeline above: it runs only when rotation is known, the
            // open side is enabled and the device's open count has been read. That count is read
            // directly, so a change to it alone does not re-run this pipeline.
            this.PositionViewModel.PositionCalculator.Inputs.RotationObs.CombineLatest(
                    this.New.CalculationViaTotalStrokeAndCurrentValvePositionObs,
                    this.SetBothEndPositionsSetOpenPositionObs, this.RecalcTriggerObs,
                    (rotation, calculationViaTotalStrokeAndCurrentValvePosition, setBothEndPositionsSetOpenPosition,
                        _) =>
                    {
                        if (rotation != null && setBothEndPositionsSetOpenPosition)
                        {
                            if (PositionViewModel.PositionCalculator.Inputs.IncrementsOpen != null)
                            {
                                if (this.PositionViewModel.PositionCalculator.Outputs
                                    .ActualIncrementsStrokeRelativeToOpen != null &&
                                    !calculationViaTotalStrokeAndCurrentValvePosition)
                                {
                                    var unitBasedActual =
                                        this.ConvertIncrementsToUnitBase(-this.PositionViewModel.PositionCalculator
                                            .Outputs.ActualIncrementsStrokeRelativeToOpen.Value);

                                    // Without extended support, a negative open offset is replaced
                                    // by 0; for example, -8 becomes 0.
                                    if (unitBasedActual < 0.0 && !this.IsSetEndPositionRelativeToCurrentPositionExtendedSupported)
                                    {
                                        unitBasedActual = 0.0; // Bei alten Firmwareständen wirkt SetEndpositionRelativeToCurrentPosition nur für die Open-Endlage.
                                    }

                                    this.New.UnitBasedOpen = unitBasedActual;
                                }
                            }
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(this.CompositeDisposable);
        }

        /// <summary>
        /// Enabled only when not busy, the product supports setting end positions, an MWG version
        /// has been read, neither close nor SetBoth is selected, the device supports setting
        /// through the tool, and the user level is at least 4. ToggleSelectEndPositionOpen treats
        /// the current EndPositionOpenSelected value as the requested state.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> ToggleSelectEndPositionOpenCommand { get; }

        /// <summary>
        /// Same gate as the open toggle, except that it excludes an open selection and takes the
        /// tool-support flag from RenlanixDeviceInfoService.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> ToggleSelectEndPositionCloseCommand { get; }

        /// <summary>
        /// Same gate again, excluding both single-end selections, so the three modes stay mutually
        /// exclusive.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> ToggleSelectSetBothEndPositionsCommand { get; }

        /// <summary>
        /// Has no can-execute observable; every check happens inside SetEndPositionAsync(false),
        /// which commits only the selected end.
        /// </summary>
        public ReactiveCommand<RxVoid, bool> SetEndPositionCommand { get; }

        /// <summary>
        /// Runs SetEndPositionAsync(true), which writes New's stroke count before committing, so
        /// the device places the opposite end as well.
        /// </summary>
        public ReactiveCommand<RxVoid, bool> SetEndPositionWithStrokeCommand { get; }

        /// <summary>
        /// Has no can-execute observable; SetEndPositionsRelativeToCurrentPositionAsync performs
        /// all validation and reports failures by message box.
        /// </summary>
        public ReactiveCommand<RxVoid, bool> SetEndPositionsRelativeToActualPositionCommand { get; }

        /// <summary>
        /// Resolved in the constructor, which throws if it is missing, so it is never null
        /// afterwards.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> Prm606MwgVersionDataObject { get; }

        #region DataObjectStrings

        /// <summary>
        /// Each identifier is computed on every access from a numeric ParameterId through
        /// DataObjectHelper.GetIdentifier. The command identifiers are turned back into ids with
        /// GetDataObjectId when they are written or cancelled.
        /// </summary>
        private string PrmShouldMwgBeAvailable => DataObjectHelper.GetIdentifier((ParameterId) 1752);

        private string PrmMwgStroke => DataObjectHelper.GetIdentifier((ParameterId) 5168);

        private string PrmIsMwgAvailable => DataObjectHelper.GetIdentifier((ParameterId) 606);

        private string PrmIsEndPositionCommandViaServiceInterfaceUnlocked => DataObjectHelper.GetIdentifier((ParameterId) 4849);

        private string PrmIsEndPositionCommandViaServiceInterfaceActive => DataObjectHelper.GetIdentifier((ParameterId) 4850);

        /// <summary>
        /// The SetAdjust pair is what BeginSetEndPositionAsync writes and CancelSetEndPositionAsync
        /// reads and cancels; the SetEndPosition pair is what SetEndPositionAsync writes to commit
        /// one end.
        /// </summary>
        private string CommandPrmSetAdjustEndPositionClose => DataObjectHelper.GetIdentifier((ParameterId) 4847);

        private string CommandPrmSetEndPositionClose => DataObjectHelper.GetIdentifier((ParameterId) 4851);

        private string CommandPrmSetAdjustEndPositionOpen => DataObjectHelper.GetIdentifier((ParameterId) 4852);

        private string CommandPrmSetEndPositionOpen => DataObjectHelper.GetIdentifier((ParameterId) 4853);

        private string CommandPrmSetEndPositionWithStroke => DataObjectHelper.GetIdentifier((ParameterId) 5167);

        /// <summary>
        /// The relative method chooses among these four by the sign of the offset: a close offset
        /// of zero or less uses CloseAsCurrentMinusStroke, a positive one CloseAsCurrentPlusStroke,
        /// an open offset of zero or more uses OpenAsCurrentPlusStroke, and a negative one
        /// OpenAsCurrentMinusStroke.
        /// </summary>
        private string CommandPrmSetEndpositionCloseAsCurrentMinusStroke => DataObjectHelper.GetIdentifier((ParameterId) 6394);

        private string CommandPrmSetEndpositionOpenAsCurrentPlusStroke =>
            DataObjectHelper.GetIdentifier((ParameterId) 6395);

        private string CommandPrmSetEndpositionCloseAsCurrentPlusStroke =>
            DataObjectHelper.GetIdentifier((ParameterId) 6608);

        private string CommandPrmSetEndpositionOpenAsCurrentMinusStroke =>
            DataObjectHelper.GetIdentifier((ParameterId) 6609);

        #endregion DataObjectStrings

        public Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions.GraphicalOutput.GraphicalOutputViewModel
            GraphicalOutputViewModel { get; }

        /// <summary>
        /// Starts null, which keeps every toggle command disabled and makes the session
        /// precondition check fail until the device value arrives.
        /// </summary>
        private readonly BehaviorSubjectEx<MwgVersion?> _mwgVersionSubject = new BehaviorSubjectEx<MwgVersion?>(null);
        public MwgVersion? MwgVersion
        {
            get => _mwgVersionSubject.GetSubject(nameof(this.MwgVersion)).Value;
            set
            {
                _mwgVersionSubject.GetSubject(nameof(this.MwgVersion)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<MwgVersion?> MwgVersionObs => _mwgVersionSubject.GetSubject(nameof(this.MwgVersionObs));

        /// <summary>
        /// Registered in DataObjectsWithAction for PrmIsMwgAvailable's identifier; parses the raw
        /// integer string into the enum, and the setter pushes the result to MwgVersionObs.
        /// </summary>
        private void UpdateMwgVersion(string responseValue)
        {
            this.MwgVersion = DataObjectRawValueParser<MwgVersion?>.ConvertIntStringToEnum(responseValue);
        }

        /// <summary>
        /// The raw ushort string is parsed to a nullable bool. The setter below ignores a value
        /// equal to the current one, so no change event is raised in that case.
        /// </summary>
        private void UpdateShouldBeMwgAvailable(string responseValue)
        {
            this.ShouldMwgBeAvailable = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
        }

        private void UpdateIsEndPositionCommandViaServiceInterfaceActive(string responseValue)
        {
            this.IsEndPositionCommandViaServiceInterfaceActive =
                DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
        }

        private void UpdateIsEndPositionCommandViaServiceInterfaceUnlocked(string responseValue)
        {
            this.IsEndPositionCommandViaServiceInterfaceUnlocked =
                DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
        }

        private readonly BehaviorSubjectEx<bool?> _canSetEndPositionsSubject = new BehaviorSubjectEx<bool?>(null);
        public bool? CanSetEndPositions
        {
            get => _canSetEndPositionsSubject.GetSubject(nameof(this.CanSetEndPositions)).Value;
            set
            {
                _canSetEndPositionsSubject.GetSubject(nameof(this.CanSetEndPositions)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> CanSetEndPositionsObs => _canSetEndPositionsSubject.GetSubject(nameof(this.CanSetEndPositionsObs));

        /// <summary>
        /// Guarded setter: unlike the subject-backed properties, it raises a change only when the
        /// value actually differs.
        /// </summary>
        public bool? ShouldMwgBeAvailable
        {
            get => _shouldMwgBeAvailable;
            set
            {
                if (value == _shouldMwgBeAvailable) return;
                _shouldMwgBeAvailable = value;
                this.RaisePropertyChanged();
            }
        }

        public bool? IsEndPositionCommandViaServiceInterfaceActive
        {
            get => _isEndPositionCommandViaServiceInterfaceActive;
            set
            {
                if (value == _isEndPositionCommandViaServiceInterfaceActive) return;
                _isEndPositionCommandViaServiceInterfaceActive = value;
                this.RaisePropertyChanged();
            }
        }

        public bool? IsEndPositionCommandViaServiceInterfaceUnlocked
        {
            get => _isEndPositionCommandViaServiceInterfaceUnlocked;
            set
            {
                if (value == _isEndPositionCommandViaServiceInterfaceUnlocked) return;
                _isEndPositionCommandViaServiceInterfaceUnlocked = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor from the device info.
        /// </summary>
        public bool IsSetEndPositionsWithStrokeSupported { get; }

        public bool IsSetEndPositionRelativeToCurrentPositionExtendedSupported { get; }

        private readonly BehaviorSubjectEx<bool> _endPositionOpenSelectedSubject = new BehaviorSubjectEx<bool>(false);

        /// <summary>
        /// The subject-backed setters push and raise a change on every assignment, even of an
        /// unchanged value, so each assignment re-runs every pipeline combined with the observable.
        /// </summary>
        public bool EndPositionOpenSelected
        {
            get => _endPositionOpenSelectedSubject.GetSubject(nameof(this.EndPositionOpenSelected)).Value;
            set
            {
                _endPositionOpenSelectedSubject.GetSubject(nameof(this.EndPositionOpenSelected)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> EndPositionOpenSelectedObs => _endPositionOpenSelectedSubject.GetSubject(nameof(this.EndPositionOpenSelectedObs));

        private readonly BehaviorSubjectEx<bool> _endPositionCloseSelectedSubject = new BehaviorSubjectEx<bool>(false);

        /// <summary>
        /// A toggle method can set this back after a failed begin or cancel, so the flag reflects
        /// whether the device's adjust session for close is open.
        /// </summary>
        public bool EndPositionCloseSelected
        {
            get => _endPositionCloseSelectedSubject.GetSubject(nameof(this.EndPositionCloseSelected)).Value;
            set
            {
                _endPositionCloseSelectedSubject.GetSubject(nameof(this.EndPositionCloseSelected)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> EndPositionCloseSelectedObs => _endPositionCloseSelectedSubject.GetSubject(nameof(this.EndPositionCloseSelectedObs));

        /// <summary>
        /// Starts at Undefined, so the unit-label pipeline yields null unit and name until a real
        /// actuator type is assigned.
        /// </summary>
        private readonly BehaviorSubjectEx<ActuatorType> _actuatorTypeSubject = new BehaviorSubjectEx<ActuatorType>(ActuatorType.Undefined);
        public ActuatorType ActuatorType
        {
            get => _actuatorTypeSubject.GetSubject(nameof(this.ActuatorType)).Value;
            set
            {
                _actuatorTypeSubject.GetSubject(nameof(this.ActuatorType)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<ActuatorType> ActuatorTypeObs => _actuatorTypeSubject.GetSubject(nameof(this.ActuatorTypeObs));

        private readonly BehaviorSubjectEx<bool> _setOppositeEndPositionSubject = new BehaviorSubjectEx<bool>(false);

        /// <summary>
        /// Cleared after a successful cancel of a single-end session and after a successful commit,
        /// so the option never carries over to the next attempt.
        /// </summary>
        public bool SetOppositeEndPosition
        {
            get => _setOppositeEndPositionSubject.GetSubject(nameof(this.SetOppositeEndPosition)).Value;
            set
            {
                _setOppositeEndPositionSubject.GetSubject(nameof(this.SetOppositeEndPosition)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> SetOppositeEndPositionObs => _setOppositeEndPositionSubject.GetSubject(nameof(this.SetOppositeEndPositionObs));

        /// <summary>
        /// The setter is private; only the unit-label pipeline in the constructor writes it.
        /// Messages append this unit to formatted values.
        /// </summary>
        public string ProductBasedStrokeUnit
        {
            get => _productBasedStrokeUnit;
            private set
            {
                if (value == _productBasedStrokeUnit) return;
                _productBasedStrokeUnit = value;
                this.RaisePropertyChanged();
            }
        }

        public string ProductBasedStrokeName
        {
            get => _productBasedStrokeName;
            private set
            {
                if (value == _productBasedStrokeName) return;
                _productBasedStrokeName = value;
                this.RaisePropertyChanged();
            }
        }

        private readonly BehaviorSubjectEx<bool> _mwgEndPositionsInvalidSubject = new BehaviorSubjectEx<bool>(false);
        /// <summary>
        /// Written by the plausibility pipeline; the public setter pushes each value
        /// unconditionally.
        /// </summary>
        public bool MwgEndPositionsInvalid
        {
            get => _mwgEndPositionsInvalidSubject.GetSubject(nameof(this.MwgEndPositionsInvalid)).Value;
            set
            {
                _mwgEndPositionsInvalidSubject.GetSubject(nameof(this.MwgEndPositionsInvalid)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> MwgEndPositionsInvalidObs => _mwgEndPositionsInvalidSubject.GetSubject(nameof(this.MwgEndPositionsInvalidObs));

        public bool ShowIncrementValues
        {
            get => _showIncrementValues;
            set
            {
                if (value == _showIncrementValues) return;
                _showIncrementValues = value;
                this.RaisePropertyChanged();
            }
        }

        public bool ShowSettingsTable
        {
            get => _showSettingsTable;
            set
            {
                if (value == _showSettingsTable) return;
                _showSettingsTable = value;
                this.RaisePropertyChanged();
            }
        }

        private readonly BehaviorSubjectEx<bool> _setBothEndPositionsSelectedSubject = new BehaviorSubjectEx<bool>(false);
        /// <summary>
        /// While on, the SetBoth pipelines own New's offsets and counts, and the single-end toggles
        /// stay disabled.
        /// </summary>
        public bool SetBothEndPositionsSelected
        {
            get => _setBothEndPositionsSelectedSubject.GetSubject(nameof(this.SetBothEndPositionsSelected)).Value;
            set
            {
                _setBothEndPositionsSelectedSubject.GetSubject(nameof(this.SetBothEndPositionsSelected)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        private readonly BehaviorSubjectEx<bool> _setBothEndPositionsSetClosePositionSubject = new BehaviorSubjectEx<bool>(false);
        public bool SetBothEndPositionsSetClosePosition
        {
            get => _setBothEndPositionsSetClosePositionSubject.GetSubject(nameof(this.SetBothEndPositionsSetClosePosition)).Value;
            set
            {
                _setBothEndPositionsSetClosePositionSubject.GetSubject(nameof(this.SetBothEndPositionsSetClosePosition)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        private readonly BehaviorSubjectEx<bool> _setBothEndPositionsSetOpenPositionSubject = new BehaviorSubjectEx<bool>(false);
        public bool SetBothEndPositionsSetOpenPosition
        {
            get => _setBothEndPositionsSetOpenPositionSubject.GetSubject(nameof(this.SetBothEndPositionsSetOpenPosition)).Value;
            set
            {
                _setBothEndPositionsSetOpenPositionSubject.GetSubject(nameof(this.SetBothEndPositionsSetOpenPosition)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        private readonly BehaviorSubjectEx<bool> _recalcTriggerSubject = new BehaviorSubjectEx<bool>(false);
        /// <summary>
        /// Every pipeline that takes RecalcTriggerObs ignores its value; any assignment, even of
        /// the same value, forces those pipelines to recalculate.
        /// </summary>
        public bool RecalcTrigger
        {
            get => _recalcTriggerSubject.GetSubject(nameof(this.RecalcTrigger)).Value;
            set
            {
                _recalcTriggerSubject.GetSubject(nameof(this.RecalcTrigger)).OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool> RecalcTriggerObs => _recalcTriggerSubject.GetSubject(nameof(this.RecalcTriggerObs));

        /// <summary>
        /// The comparison treats differences below Double.Epsilon as no change, so no change event
        /// is raised for them.
        /// </summary>
        public double MaxUnitBasedStrokeValue
        {
            get => _maxUnitBasedStrokeValue;
            protected set
            {
                if (Math.Abs(value - _maxUnitBasedStrokeValue) < Double.Epsilon) return;
                _maxUnitBasedStrokeValue = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Backed by a plain BehaviorSubject, not BehaviorSubjectEx, and the setter skips
        /// duplicates. It starts null, and the constructor sets it to true.
        /// </summary>
        private readonly BehaviorSubject<bool?> _isSettingEndPositionsSupportedByCurrentProductSubject = new BehaviorSubject<bool?>(null);

        public bool? IsSettingEndPositionsSupportedByCurrentProduct
        {
            get => _isSettingEndPositionsSupportedByCurrentProductSubject.Value;
            set
            {
                if (value == _isSettingEndPositionsSupportedByCurrentProductSubject.Value) return;
                _isSettingEndPositionsSupportedByCurrentProductSubject.OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<bool?> IsSettingEndPositionsSupportedByCurrentProductObs => _isSettingEndPositionsSupportedByCurrentProductSubject;

        public IObservable<bool> SetBothEndPositionsSetOpenPositionObs => _setBothEndPositionsSetOpenPositionSubject.GetSubject(nameof(this.SetBothEndPositionsSetOpenPositionObs));

        public IObservable<bool> SetBothEndPositionsSetClosePositionObs => _setBothEndPositionsSetClosePositionSubject.GetSubject(nameof(this.SetBothEndPositionsSetClosePositionObs));

        public IObservable<bool> SetBothEndPositionsSelectedObs => _setBothEndPositionsSelectedSubject.GetSubject(nameof(this.SetBothEndPositionsSelectedObs));

        public ProductType ProductType => _productTypeSubject.GetSubject(nameof(this.ProductType)).Value;
        public IObservable<ProductType> ProductTypeObs => _productTypeSubject.GetSubject(nameof(this.ProductTypeObs));

        /// <summary>
        /// The constructor's pipelines subscribe to the observables of the instance that exists at
        /// construction time.
        /// </summary>
        public ActuatorUnitBasedMwgPositions Actual { get; protected set; }

        public UserDefinedMwgPositions New { get; protected set; }

        public PositionViewModel PositionViewModel { get; }

        /// <summary>
        /// Receives null when no stroke is available and also negated counts, so an implementation
        /// must handle null and negative values.
        /// </summary>
        protected abstract double? ConvertIncrementsToUnitBase(long? increments);

        /// <summary>
        /// Called with signed offsets in SetBoth mode and with absolute values elsewhere. The
        /// result may be null; callers return false, leave the count null, or throw on null,
        /// depending on the path.
        /// </summary>
        protected abstract long? ConvertUnitBaseToIncrements(double? unitBasedStroke, uint? maxStroke);

        /// <summary>
        /// Each entry pairs a data object identifier with the handler that receives its raw string
        /// value. The first access builds the four shared entries and lets the derived class add
        /// its own.
        /// </summary>
        protected override Dictionary<string, Action<string>> DataObjectsWithAction
        {
            get
            {
                if (_dataObjectsWithAction == null)
                {
                    _dataObjectsWithAction = new Dictionary<string, Action<string>>
                    {
                        {
                            this.PrmShouldMwgBeAvailable, this.UpdateShouldBeMwgAvailable
                        },
                        {
                            this.PrmIsMwgAvailable, this.UpdateMwgVersion
                        },
                        {
                            this.PrmIsEndPositionCommandViaServiceInterfaceUnlocked,
                            this.UpdateIsEndPositionCommandViaServiceInterfaceUnlocked
                        },
                        {
                            this.PrmIsEndPositionCommandViaServiceInterfaceActive,
                            this.UpdateIsEndPositionCommandViaServiceInterfaceActive
                        }
                    };
                    // Derived classes add their entries to the same dictionary after the four
                    // shared ones.
                    this.AddProductSpecificDataObjects(_dataObjectsWithAction);
                }

                return _dataObjectsWithAction;
            }
        }

        protected abstract void AddProductSpecificDataObjects(Dictionary<string, Action<string>> dataObjectsWithAction);

        /// <summary>
        /// Cancels any adjust session still open for a selected single end before the instance is
        /// disposed.
        /// </summary>
        protected override async Task DisposeAsync()
        {
            if (this.EndPositionCloseSelected)
            {
                await CancelSetEndPositionAsync(EndPositionSelection.Close);
            }

            if (this.EndPositionOpenSelected)
            {
                await CancelSetEndPositionAsync(EndPositionSelection.Open);
            }
        }

        /// <summary>
        /// Treats EndPositionCloseSelected as the requested state. When it is on, the method checks
        /// the preconditions, takes control and starts the close adjust session, and any failure
        /// resets the flag. When it is off, it cancels the session: success also clears
        /// SetOppositeEndPosition, and failure re-selects close because the session is still
        /// pending.
        /// </summary>
        private async Task ToggleSelectEndPositionClose()
        {
            if (this.EndPositionCloseSelected)
            {
                // The checks run before taking control, so control is not requested when setting
                // end positions is not possible anyway.
                if (this.CheckPreconditionsForSettingEndPositions() == false)
                {
                    EndPositionCloseSelected = false;
                    return;
                }

                if (await this._takeControlViewModel.TryTakeControlAsync() == false)
                {
                    EndPositionCloseSelected = false;
                    return;
                }

                if (await this.BeginSetEndPositionAsync(EndPositionSelection.Close, true) == false)
                {
                    EndPositionCloseSelected = false;
                }
            }
            else
            {
                if (await this.CancelSetEndPositionAsync(EndPositionSelection.Close))
                {
                    this.SetOppositeEndPosition = false;
                }
                else
                {
                    EndPositionCloseSelected = true;
                }
            }
        }

        /// <summary>
        /// SetBoth mode uses the open adjust session. After it starts, both sides are enabled,
        /// which drives the SetBoth pipelines.
        /// </summary>
        private async Task ToggleSelectSetBothEndPositions()
        {
            if (this.SetBothEndPositionsSelected)
            {
                if (this.CheckPreconditionsForSettingEndPositions() == false)
                {
                    SetBothEndPositionsSelected = false;
                    return;
                }

                if (await this._takeControlViewModel.TryTakeControlAsync() == false)
                {
                    SetBothEndPositionsSelected = false;
                    return;
                }

                // Debug builds skip this firmware check; other builds need relative setting
                // support before SetBoth can start.
                if ((!ApplicationInfo.IsDebugVersion) &&
                    (!DeviceInfoService.IsSetEndpositionRelativeToCurrentPositionSupported))
                {
                    MessageBoxEx.ShowError(this.View, SoftwareTexts.T_RemoteControl_SetBothEndPositionsRelativeNotSupportedByCurrentFirmwareVersion);
                    SetBothEndPositionsSelected = false;
                    return;
                }

                if (await this.BeginSetEndPositionAsync(EndPositionSelection.Open, true) == false)
                {
                    SetBothEndPositionsSelected = false;
                    return;
                }

                SetBothEndPositionsSetClosePosition = true;
                SetBothEndPositionsSetOpenPosition = true;
            }
            else
            {
                SetBothEndPositionsSelected = false;
                // Cancelling the open session ends SetBoth and disables both sides; if the cancel
                // fails, SetBoth is re-selected to match the device.
                if (await this.CancelSetEndPositionAsync(EndPositionSelection.Open))
                {
                    SetBothEndPositionsSelected = false;
                    SetBothEndPositionsSetClosePosition = false;
                    SetBothEndPositionsSetOpenPosition = false;
                }
                else
                {
                    SetBothEndPositionsSelected = true;
                }
            }
        }

        private async Task ToggleSelectEndPositionOpen()
        {
            if (this.EndPositionOpenSelected)
            {
                if (this.CheckPreconditionsForSettingEndPositions() == false)
                {
                    EndPositionOpenSelected = false;
                    return;
                }

                if (await this._takeControlViewModel.TryTakeControlAsync() == false)
                {
                    EndPositionOpenSelected = false;
                    return;
                }

                if (await this.BeginSetEndPositionAsync(EndPositionSelection.Open, true) == false)
                {
                    EndPositionOpenSelected = false;
                }
            }
            else
            {
                if (await this.CancelSetEndPositionAsync(EndPositionSelection.Open))
                {
                    this.SetOppositeEndPosition = false;
                }
                else
                {
                    EndPositionOpenSelected = true;
                }
            }
        }

        /// <summary>
        /// Returns true when no adjust command is pending for the end or when cancelling it
        /// succeeds. It sets IsBusy for its duration and clears it on every path that does not
        /// throw.
        /// </summary>
        private async Task<bool> CancelSetEndPositionAsync(EndPositionSelection endPosition)
        {
            string dataObject;

            switch (endPosition)
            {
                case EndPositionSelection.Close:
                    dataObject = this.CommandPrmSetAdjustEndPositionClose;
                    break;
                case EndPositionSelection.Open:
                    dataObject = this.CommandPrmSetAdjustEndPositionOpen;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(endPosition), endPosition, null);
            }

            // Zunächst wird geprüft, ob die Ziel-Endlage bereits mit der SetAdjustEndPositionOpen/SetAdjustEndPositionClose-Methode ausgelesen wird.
            // Bereits ausgelesene Ziel-Endlagen müssen nicht abgebrochen werden.

            this.IsBusy = true;

            var readResponse =
                await this.RenlanixService
                .ReadDataObjectAsync(dataObject);

            // A read that fails or only warns counts as possibly pending, so the method goes on to
            // send a cancel.
            bool endPositionNotRequested = readResponse.Error == false && readResponse.Warning == false;

            if (endPositionNotRequested)
            {
                string readResponseValue = readResponse.Value;
                endPositionNotRequested = readResponseValue == DEFAULT_END_POS_SETTING_VALUE ||
                                          readResponseValue == INITIAL_END_POS_SETTING_VALUE;
            }

            // The read-back value was "0" or "-1", so there is nothing to cancel.
            if (endPositionNotRequested)
            {
                this.IsBusy = false;
                return true;
            }

            var response = await this.RenlanixService.CancelCommandParameterAsync(DataObjectHelper
                .GetDataObjectId(dataObject));

            this.IsBusy = false;

            // A warning counts as failure here, just like an error.
            if (response.Error || response.Warning)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_ErrorCancelSetEndPosition.Replace("$DATAOBJECT$", dataObject));
            }

            return (response.Error == false && response.Warning == false);
        }

        /// <summary>
        /// Always cancels first, so the begin command is written only from an idle state.
        /// setBusyFlag decides only whether this method itself toggles IsBusy around the begin
        /// write.
        /// </summary>
        private async Task<bool> BeginSetEndPositionAsync(EndPositionSelection endPosition, bool setBusyFlag = true)
        {
            bool cancelOk = await this.CancelSetEndPositionAsync(endPosition);

            if (cancelOk == false)
            {
                return false;
            }

            AppResponse response;

            string dataObject;

            switch (endPosition)
            {
                case EndPositionSelection.Close:
                    dataObject = this.CommandPrmSetAdjustEndPositionClose;
                    break;
                case EndPositionSelection.Open:
                    dataObject = this.CommandPrmSetAdjustEndPositionOpen;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(endPosition), endPosition, null);
            }

            if (setBusyFlag)
            {
                this.IsBusy = true;
            }

            response = await this.RenlanixService
                .WriteCommandParameterAsync(DataObjectHelper.GetDataObjectId(dataObject));

            if (setBusyFlag)
            {
                this.IsBusy = false;
            }

            // A warning also makes the begin fail, after the error message is shown.
            if (response.Error || response.Warning)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterStartSetEndPosition.Replace(
                        "$DATAOBJECT$", dataObject));
            }

            return !(response.Error || response.Warning);
        }

        /// <summary>
        /// Hook for derived classes; returning false aborts SetEndPositionAsync without any device
        /// write. The base accepts every case.
        /// </summary>
        protected virtual bool CheckProductSpecificConditionsForDefaultSetEndPositionProcedure(
            EndPositionSelection endPositionSelection, bool setAlsoOppositeEndPosition)
        {
            return true;
        }

        /// <summary>
        /// Receives New's absolute MWG count for each enabled side before any device write in the
        /// relative procedure; returning false aborts it.
        /// </summary>
        protected virtual bool CheckProductSpecificConditionsForExtendedSetEndPositionProcedure(uint positionToCheck,
            EndPositionSelection endPositionSelection)
        {
            return true;
        }

        /// <summary>
        /// The order is: validate the mode and values, run the product checks per side, require the
        /// calculator inputs, cancel the open session, then for each enabled side begin, write the
        /// stroke and send the relative command, show a summary and reopen the open session.
        /// </summary>
        private async Task<bool> SetEndPositionsRelativeToCurrentPositionAsync()
        {
            if (!this.CheckPreconditionsForSettingEndPosition())
            {
                return false;
            }

            // Requires SetBoth mode with at least one side enabled.
            if (this.SetBothEndPositionsSelected == false ||
                (!this.SetBothEndPositionsSetOpenPosition && !this.SetBothEndPositionsSetClosePosition))
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_SetEndPositionsAtLeastOneEndPositionMustBeSelectedToBeSet);
                return false;
            }

            if (this.DeviceInfoService.IsSetEndpositionRelativeToCurrentPositionSupported == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_SettingEndPositionsRelativeToCurrentPositionNotSupportedByCurrentProduct);
                return false;
            }

            // In total-stroke mode, only the total stroke is checked against
            // MaxUnitBasedStrokeValue here.
            if (this.New.CalculationViaTotalStrokeAndCurrentValvePosition)
            {
                if ((this.New.TotalUnitBasedStroke == null) ||
                    this.New.TotalUnitBasedStroke > this.MaxUnitBasedStrokeValue)
                {
                    MessageBoxEx.ShowError(this.View,
                        SoftwareTexts.T_SpecifiedStrokeOrSwivelAngleInvalidOrTooLarge);
                    return false;
                }
            }
            else
            {
                // In manual mode, both offsets must exist, and the absolute close offset plus the
                // open offset must not exceed the maximum. For example, close -30 and open 60 give
                // 90.
                if ((this.New.UnitBasedClose == null) ||
                    (this.New.UnitBasedOpen == null) ||
                    ((Math.Abs(this.New.UnitBasedClose.Value) + this.New.UnitBasedOpen.Value) >
                     this.MaxUnitBasedStrokeValue))
                {
                    MessageBoxEx.ShowError(this.View,
                        SoftwareTexts.T_SpecifiedStrokeOrSwivelAngleInvalidOrTooLarge);
                    return false;
                }

                // With both sides enabled, clockwise requires open to be at least close, and
                // counter-clockwise requires open to be at most close.
                if (this.PositionViewModel.PositionCalculator.Inputs.Rotation == Enums.Rotation.Clockwise)
                {
                    if (this.SetBothEndPositionsSetClosePosition && this.SetBothEndPositionsSetOpenPosition)
                    {
                        if (this.New.UnitBasedOpen < this.New.UnitBasedClose)
                        {
                            MessageBoxEx.ShowError(this.View,
                                SoftwareTexts.T_CurrentlySelectedEndPositionsInvalid);
                            return false;
                        }
                    }
                }
                else
                {
                    if (this.PositionViewModel.PositionCalculator.Inputs.Rotation ==
                        Enums.Rotation.CounterClockwise)
                    {
                        if (this.SetBothEndPositionsSetClosePosition && this.SetBothEndPositionsSetOpenPosition)
                        {
                            if (this.New.UnitBasedOpen > this.New.UnitBasedClose)
                            {
                                MessageBoxEx.ShowError(this.View,
                                    SoftwareTexts.T_CurrentlySelectedEndPositionsInvalid);
                                return false;
                            }
                        }
                    }
                }
            }

            if (this.SetBothEndPositionsSetClosePosition)
            {
                // The null-forgiving operator only silences the compiler; .Value still throws
                // InvalidOperationException if the SetBoth pipeline left the count null.
                if (this.CheckProductSpecificConditionsForExtendedSetEndPositionProcedure(
                    this.New.IncrementsClose!.Value, EndPositionSelection.Close) == false)
                {
                    return false;
                }
            }

            if (this.SetBothEndPositionsSetOpenPosition)
            {
                if (this.CheckProductSpecificConditionsForExtendedSetEndPositionProcedure(this.New.IncrementsOpen!.Value,
                    EndPositionSelection.Open) == false)
                {
                    return false;
                }
            }

            // These inputs were already required to produce New's counts, so they are treated as
            // invariants and throw instead of showing a message.
            if (this.PositionViewModel.PositionCalculator.Inputs.Rotation == null)
            {
                throw new InvalidOperationException("Rotation null");
            }

            if (this.PositionViewModel.PositionCalculator.Inputs.IncrementsActual == null)
            {
                throw new InvalidOperationException("IncrementsActual null");
            }

            if (this.PositionViewModel.PositionCalculator.Inputs.MwgResolutionIncrements == null)
            {
                throw new InvalidOperationException("MwgResolutionIncrements null");
            }

            // Clears the open session that SetBoth started. Each side then begins its own session
            // through SetEndPositionsRelativeToCurrentPositionImplAsync.
            bool cancelOk = await this.CancelSetEndPositionAsync(EndPositionSelection.Open);

            if (cancelOk == false)
            {
                return false;
            }

            if (this.SetBothEndPositionsSetClosePosition)
            {
                {
                    if (this.New.UnitBasedClose == null)
                    {
                        throw new InvalidOperationException("UnitBasedClose null");
                    }

                    // The signed offset is converted, but only its magnitude is sent; the
                    // direction is expressed by the choice of command below. For example, an
                    // offset that converts to -500 counts sends 500 with
                    // CloseAsCurrentMinusStroke.
                    var incrementBasedStroke = this.ConvertUnitBaseToIncrements(this.New.UnitBasedClose,
                        this.PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrements);

                    if (incrementBasedStroke == null)
                    {
                        throw new InvalidOperationException("incrementBasedStroke null");
                    }

                    var strokeIncrement = (uint) Math.Abs(incrementBasedStroke.Value);

                    this.IsBusy = true;

                    var cmdPrmDataObjectId = this.New.UnitBasedClose <= 0
                        ? CommandPrmSetEndpositionCloseAsCurrentMinusStroke
                        : CommandPrmSetEndpositionCloseAsCurrentPlusStroke;

                    bool result = await this.SetEndPositionsRelativeToCurrentPositionImplAsync(
                        EndPositionSelection.Close, strokeIncrement, cmdPrmDataObjectId);

                    // A failure stops the sequence here, so the open side is not attempted after a
                    // failed close.
                    if (!result)
                    {
                        this.IsBusy = false;
                        return false;
                    }
                }
            }

            if (this.SetBothEndPositionsSetOpenPosition)
            {
                {
                    if (this.New.UnitBasedOpen == null)
                    {
                        throw new InvalidOperationException("UnitBasedOpen null");
                    }

                    var incrementBasedStroke = this.ConvertUnitBaseToIncrements(this.New.UnitBasedOpen,
                        this.PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrements);

                    if (incrementBasedStroke == null)
                    {
                        throw new InvalidOperationException("incrementBasedStroke null");
                    }

                    var strokeIncrement = (uint) Math.Abs(incrementBasedStroke.Value);

                    this.IsBusy = true;

                    var cmdPrmDataObjectId = this.New.UnitBasedOpen >= 0
                        ? CommandPrmSetEndpositionOpenAsCurrentPlusStroke
                        : CommandPrmSetEndpositionOpenAsCurrentMinusStroke;

                    bool result = await this.SetEndPositionsRelativeToCurrentPositionImplAsync(
                        EndPositionSelection.Open, strokeIncrement, cmdPrmDataObjectId);

                    if (!result)
                    {
                        this.IsBusy = false;
                        return false;
                    }
                }
            }

            // The success message names only the sides that were enabled and formats each value
            // with two decimals in the UI culture.
            if (this.SetBothEndPositionsSetClosePosition && !this.SetBothEndPositionsSetOpenPosition)
            {
                if (this.New.UnitBasedClose == null)
                {
                    throw new InvalidOperationException("UnitBasedClose null");
                }

                MessageBoxEx.ShowInfo(this.View,
                    SoftwareTexts.T_RemoteControl_EndPositionCloseSuccessfullySet.Replace("$VALUEANDUNIT$",
                        "'" + this.New.UnitBasedClose.Value.ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) + " " + this.ProductBasedStrokeUnit + "'"));
            }
            else if (!this.SetBothEndPositionsSetClosePosition && this.SetBothEndPositionsSetOpenPosition)
            {
                if (this.New.UnitBasedOpen == null)
                {
                    throw new InvalidOperationException("UnitBasedOpen null");
                }

                MessageBoxEx.ShowInfo(this.View,
                    SoftwareTexts.T_RemoteControl_EndPositionOpenSuccessfullySet.Replace("$VALUEANDUNIT$",
                        "'" + this.New.UnitBasedOpen.Value.ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) + " " + this.ProductBasedStrokeUnit + "'"));
            }
            else if (this.SetBothEndPositionsSetClosePosition && this.SetBothEndPositionsSetOpenPosition)
            {
                if (this.New.UnitBasedClose == null)
                {
                    throw new InvalidOperationException("UnitBasedClose null");
                }

                if (this.New.UnitBasedOpen == null)
                {
                    throw new InvalidOperationException("UnitBasedOpen null");
                }

                if (this.New.TotalUnitBasedStroke == null)
                {
                    throw new InvalidOperationException("TotalUnitBasedStroke null");
                }

                string endPosSetString = SoftwareTexts.T_RemoteControl_BothEndPositionsSuccessfullySet;

                // In total-stroke mode, the summary also lists the total stroke and the valve
                // percentage that produced the two offsets.
                if (this.New.CalculationViaTotalStrokeAndCurrentValvePosition)
                {
                    MessageBoxEx.ShowInfo(this.View, endPosSetString +
                                                     "\n" + this.ProductBasedStrokeName + ": " +
                                                     this.New.TotalUnitBasedStroke.Value
                                                         .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) + " " +
                                                     this.ProductBasedStrokeUnit +
                                                     "\n" + SoftwareTexts.T_RemoteControl_ValvePosition + ": " +
                                                     this.New.CurrentValvePositionPercent
                                                         .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) +
                                                     " %\n" + SoftwareTexts.RemoteClose + ": " +
                                                     this.New.UnitBasedClose.Value
                                                         .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) +
                                                     " " + this.ProductBasedStrokeUnit + "\n" + SoftwareTexts.RemoteOpen + ": " +
                                                     this.New.UnitBasedOpen.Value
                                                         .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) +
                                                     " " +
                                                     this.ProductBasedStrokeUnit);
                }
                else
                {
                    MessageBoxEx.ShowInfo(this.View, endPosSetString +
                                                     "\n" + SoftwareTexts.RemoteClose + ": " +
                                                     this.New.UnitBasedClose.Value
                                                         .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) +
                                                     " " + this.ProductBasedStrokeUnit + "\n" + SoftwareTexts.RemoteOpen + ": " +
                                                     this.New.UnitBasedOpen.Value
                                                         .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) +
                                                     " " +
                                                     this.ProductBasedStrokeUnit);
                }
            }

            // Reopens the open adjust session so SetBoth mode stays usable for another attempt;
            // its result is ignored.
            await this.BeginSetEndPositionAsync(EndPositionSelection.Open);

            this.IsBusy = false;

            return true;
        }

        /// <summary>
        /// Begins the session without its own busy toggle, writes the stroke, then sends the chosen
        /// relative command. Only an error in that last write counts as failure; a warning passes.
        /// </summary>
        private async Task<bool> SetEndPositionsRelativeToCurrentPositionImplAsync(
            EndPositionSelection endPositionSelection, uint stroke, string cmdPrmDataObjectId)
        {
            bool beginSetEndPosition = await this.BeginSetEndPositionAsync(endPositionSelection, false);

            if (beginSetEndPosition == false)
            {
                return false;
            }

            bool strokeSet = await this.SetStroke(stroke);

            if (!strokeSet)
            {
                return false;
            }

            var response = await this.RenlanixService
                .WriteCommandParameterAsync(DataObjectHelper.GetDataObjectId(cmdPrmDataObjectId));

            if (response.Error)
            {
                if (endPositionSelection == EndPositionSelection.Close)
                {
                    MessageBoxEx.ShowError(this.View,
                        SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterClose.Replace(
                            "$DATAOBJECT$", cmdPrmDataObjectId));
                }
                else if (endPositionSelection == EndPositionSelection.Open)
                {
                    MessageBoxEx.ShowError(this.View,
                        SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterOpen.Replace(
                            "$DATAOBJECT$", cmdPrmDataObjectId));
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Commits the selected single end, optionally after writing New's stroke count so the
        /// device also places the opposite end. Returns false after showing a message for any
        /// failed check or write.
        /// </summary>
        private async Task<bool> SetEndPositionAsync(bool setAlsoOppositeEndPosition)
        {
            if (this.CheckPreconditionsForSettingEndPosition() == false)
            {
                return false;
            }

            if (setAlsoOppositeEndPosition && this.DeviceInfoService.IsSetEndPositionsWithStrokeSupported == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_SettingOppositeEndPositionIsNotSupportedByTheCurrentProduct);
                return false;
            }

            // The calculated stroke must exist and be non-negative. A single end must also stay
            // within the maximum, while with the opposite end New's stroke must. For example, with
            // a maximum of 90, a calculated stroke of 95 fails a single-end set.
            if (((this.Actual.CalculatedStroke == null) || (this.Actual.CalculatedStroke < 0)) ||
                (!setAlsoOppositeEndPosition &&
                 (this.Actual.CalculatedStroke != null) && (this.Actual.CalculatedStroke > this.MaxUnitBasedStrokeValue)) ||
                (setAlsoOppositeEndPosition && (this.New.UnitBasedStroke != null) &&
                 (this.New.UnitBasedStroke > this.MaxUnitBasedStrokeValue)))
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_CurrentlySelectedEndPositionsInvalid);
                return false;
            }

            // Exactly one end must be selected.
            if ((this.EndPositionOpenSelected && this.EndPositionCloseSelected) ||
                (this.EndPositionOpenSelected == false && this.EndPositionCloseSelected == false))
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_CurrentStatusOfTheSelectedEndPositionToBeSetIsInvalid);
                return false;
            }

            EndPositionSelection endPositionSelection = this.EndPositionCloseSelected
                ? EndPositionSelection.Close
                : EndPositionSelection.Open;

            if (this.CheckProductSpecificConditionsForDefaultSetEndPositionProcedure(
                endPositionSelection, setAlsoOppositeEndPosition) == false)
            {
                return false;
            }

            // The stroke is written before the commit command, so the commit uses the new stroke.
            if (setAlsoOppositeEndPosition)
            {
                if (this.New.IncrementsStroke == null)
                {
                    throw new InvalidOperationException("IncrementsStroke is null");
                }

                uint strokeIncrement = this.New.IncrementsStroke.Value;

                this.IsBusy = true;
                bool strokeSet = await this.SetStroke(strokeIncrement);
                this.IsBusy = false;

                if (strokeSet == false)
                {
                    return false;
                }
            }

            // Needed for the success message, so it throws even in single-end mode, where the
            // opposite-end pipeline has normally filled it in.
            if (this.New.UnitBasedStroke == null)
            {
                throw new InvalidOperationException("UnitBasedStroke is null");
            }

            switch (endPositionSelection)
            {
                case EndPositionSelection.Close:
                {
                    this.IsBusy = true;

                    var response = await this.RenlanixService
                        .WriteCommandParameterAsync(DataObjectHelper.GetDataObjectId(
                            CommandPrmSetEndPositionClose));

                    this.IsBusy = false;

                    // Only an error aborts the commit; a warning is treated as success.
                    if (response.Error)
                    {
                        MessageBoxEx.ShowError(this.View,
                            SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterClose.Replace(
                                "$DATAOBJECT$", CommandPrmSetEndPositionClose));
                        return false;
                    }

                    MessageBoxEx.ShowInfo(this.View,
                        setAlsoOppositeEndPosition
                            ? SoftwareTexts.T_RemoteControlDialogViewModel_EndPosSet
                                .Replace("$selectedEndPositionText$", SoftwareTexts.RemoteClose)
                                .Replace("$oppositeEndPositionText$", SoftwareTexts.RemoteOpen)
                                .Replace("$NewStrokeValue$",
                                    this.New.UnitBasedStroke.Value
                                        .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) + " " + this.ProductBasedStrokeUnit)
                            : SoftwareTexts.T_RemoteControlDialogViewModel_EndPosSuccessfullySet
                            .Replace("$selectedEndPositionText$", SoftwareTexts.RemoteClose),
                        setAlsoOppositeEndPosition
                            ? SoftwareTexts.T_RemoteControlDialogViewModel_EndPositionsSet
                            : SoftwareTexts.T_RemoteControlDialogViewModel_EnPositionSet);

                    // EndPositionCloseSelected is still on, so this re-runs the begin path and
                    // opens a fresh close session for the next adjustment.
                    await this.ToggleSelectEndPositionClose();
                }
                    break;
                case EndPositionSelection.Open:
                {
                    this.IsBusy = true;

                    var response = await this.RenlanixService
                        .WriteCommandParameterAsync(DataObjectHelper.GetDataObjectId(
                            CommandPrmSetEndPositionOpen));

                    this.IsBusy = false;

                    if (response.Error)
                    {
                        MessageBoxEx.ShowError(this.View,
                            SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterOpen.Replace("$DATAOBJECT$",
                                CommandPrmSetEndPositionOpen));
                        return false;
                    }

                    MessageBoxEx.ShowInfo(this.View,
                        setAlsoOppositeEndPosition
                            ? SoftwareTexts.T_RemoteControlDialogViewModel_EndPosSet
                                .Replace("$selectedEndPositionText$", SoftwareTexts.RemoteOpen)
                                .Replace("$oppositeEndPositionText$", SoftwareTexts.RemoteClose)
                                .Replace("$NewStrokeValue$",
                                    this.New.UnitBasedStroke.Value
                                        .ToString("F2", System.Globalization.CultureInfo.CurrentUICulture) + " " + this.ProductBasedStrokeUnit)
                            : SoftwareTexts.T_RemoteControlDialogViewModel_EndPosSuccessfullySet
                            .Replace("$selectedEndPositionText$", SoftwareTexts.RemoteOpen),
                        setAlsoOppositeEndPosition
                            ? SoftwareTexts.T_RemoteControlDialogViewModel_EndPositionsSet
                            : SoftwareTexts.T_RemoteControlDialogViewModel_EnPositionSet);

                    // Likewise reopens the open session, because EndPositionOpenSelected is still
                    // on.
                    await this.ToggleSelectEndPositionOpen();
                }
                    break;
            }

            // Clears the opposite-end option so the next commit sets only one end unless the user
            // enables it again.
            if (this.SetOppositeEndPosition)
            {
                this.SetOppositeEndPosition = false;
            }

            return true;
        }

        /// <summary>
        /// Checks run before a commit: connected, controlled, not driving, user level at least 4 (a
        /// null level fails), tool support, and no implausible end positions. The first failing
        /// check shows its message and stops.
        /// </summary>
        private bool CheckPreconditionsForSettingEndPosition()
        {
            if (this._physicalDeviceViewModel.IsConnected == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_DeviceIsNotConnected);
                return false;
            }

            if (this._takeControlViewModel.IsControlled.GetValueOrDefault() == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_DeviceNotControlled);
                return false;
            }

            if (this._driveCommandViewModel.IsDriving == true)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_ActuatorIsDriving);
                return false;
            }

            if (this._physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel == null ||
                this._physicalDeviceViewModel.DeviceAuthorizationService.CurrentDeviceUserLevel.Value < 4)
            {
                MessageBoxEx.ShowError(this.View, SoftwareTexts.T_InsufficientUserLevel);
                return false;
            }

            if (this.DeviceInfoService.IsSetEndPositionsViaToolSupported == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_SetEndPositionNotSupportedByCurrentProduct);
                return false;
            }

            if (MwgEndPositionsInvalid)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_CurrentlySelectedEndPositionsInvalid);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the with-stroke command first, then the stroke count as an invariant-culture
        /// integer string to PrmMwgStroke. Either write failing with an error shows a message and
        /// returns false.
        /// </summary>
        private async Task<bool> SetStroke(uint stroke)
        {
            var writeResponse = await this.RenlanixService
                .WriteCommandParameterAsync(DataObjectHelper.GetDataObjectId(
                    CommandPrmSetEndPositionWithStroke));

            if (writeResponse.Error)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterWithStroke.Replace("$DATAOBJECT$",
                        CommandPrmSetEndPositionWithStroke));
                return false;
            }

            writeResponse = await this.RenlanixService.WriteDataObjectAsync(this.PrmMwgStroke,
                stroke.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (writeResponse.Error)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_ErrorWritingCommandParameterWithStrokeValue.Replace(
                        "$DATAOBJECT$", this.PrmMwgStroke).Replace("$VALUE$",
                        stroke.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks run before an adjust session starts, as opposed to the commit-time checks above.
        /// The first failure shows its message and returns false.
        /// </summary>
        private bool CheckPreconditionsForSettingEndPositions()
        {
            if (this.DeviceInfoService.IsSetEndPositionsViaToolSupported == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_SetEndPositionNotSupportedByCurrentProduct);
                return false;
            }

            // The MWG must both be expected by the configuration and report a version other than
            // NotAvailable.
            if (this.ShouldMwgBeAvailable == null || this.ShouldMwgBeAvailable == false ||
                this.MwgVersion == null || this.MwgVersion == Enums.MwgVersion.NotAvailable)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_MwgNotAvailable);
                return false;
            }

            if (this._deviceAuthorizationService.CurrentDeviceUserLevel.Value < 4)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_UserLevelNotSufficient);
                return false;
            }

            // The service-interface lock and active flags are required for every product except
            // PROFOX firmware below 1.2.2.
            if (this.ProductType != ProductType.PROFOX ||
                DeviceInfoService.EmbeddedVersion.FirmwareVersion >= new Version(1, 2, 2)) // profox
            {
                if (this.IsEndPositionCommandViaServiceInterfaceUnlocked.GetValueOrDefault() == false)
                {
                    MessageBoxEx.ShowError(this.View,
                        SoftwareTexts.T_RemoteControl_SettingEndPositionsViaServiceInterfaceLocked);
                    return false;
                }

                // The hint text differs for PROFOX and for other products.
                if (this.IsEndPositionCommandViaServiceInterfaceActive.GetValueOrDefault() == false)
                {
                    MessageBoxEx.ShowError(this.View,
                        this.ProductType == ProductType.PROFOX
                            ? SoftwareTexts
                                .T_RemoteControl_HintSetEndPositionViaServiceInterfaceNotActiveProfox
                            : SoftwareTexts
                                .T_RemoteControl_HintSetEndPositionViaServiceInterfaceNotActiveAC2);

                    return false;
                }
            }

            // Without a known rotation, no offset can be turned into counts, so no session starts.
            if (this.PositionViewModel.PositionCalculator.Inputs.Rotation == null)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControl_RotationNotInitialized);
                return false;
            }

            // Counter-clockwise actuators need explicit device support; the message includes the
            // firmware version from the physical device view model.
            if (this.PositionViewModel.PositionCalculator.Inputs.Rotation == Enums.Rotation.CounterClockwise &&
                this.DeviceInfoService.IsSetEndpositionActuatorCounterClockwiseSupported == false)
            {
                MessageBoxEx.ShowError(this.View,
                    SoftwareTexts.T_RemoteControlDialogViewModel_BecauseOfIncompatibleConfigNoEndPosSettingsPossible
                        .Replace("$FW_VERSION$", this._physicalDeviceViewModel.FirmwareVersion));
                return false;
            }

            return true;
        }
    }
}
