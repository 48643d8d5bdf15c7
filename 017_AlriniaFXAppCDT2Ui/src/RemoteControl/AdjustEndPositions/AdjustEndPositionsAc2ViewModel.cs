/*
 * Works out the unit-based stroke for one actuator family from the selected stroke table entry and
 * the position sensor generation, and converts between raw increments and that unit. Reads from
 * the device feed the actuator type and the sensor firmware string. The actuator type decides
 * which table entries are offered for selection. The selected entry and the sensor version set
 * IncrementsPerRevolution. Each change to that value recomputes MaxUnitBasedStrokeValue and sets
 * RecalcTrigger. Before the default end-position procedure runs, a selected entry is required.
 * Setting both end positions from Open also needs a firmware check.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables.Fluent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Position;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.TakeControl;
using ReactiveUI;
using AlriniaMessageBox = Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox.MessageBoxEx;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.AdjustEndPositions
{
    public class AdjustEndPositionsAc2ViewModel : AdjustEndPositionsViewModel
    {
        /// <summary>
        /// Increments per revolution for the first sensor generation, before the gear ratio is
        /// applied.
        /// </summary>
        private const double MWG1_X_RESOLUTION = 128;
        /// <summary>
        /// Works out to 65536 / 544, about 120.47 increments per revolution for the second sensor
        /// generation.
        /// </summary>
        private static readonly double _mwg2XResolution = Math.Pow(2, 16)/544;

        /// <summary>
        /// Starts as null, so no entry is selected and IncrementsPerRevolution stays null until the
        /// user picks one.
        /// </summary>
        private readonly BehaviorSubjectEx<StrokeCalculationEntry> _selectedStrokeCalculationEntrySubject = new (null);
        public StrokeCalculationEntry SelectedStrokeCalculationEntry
        {
            get => _selectedStrokeCalculationEntrySubject.GetSubject().Value;
            set
            {
                // The subject is the single store for the selection. Pushing the value here drives
                // the CombineLatest pipeline that recomputes IncrementsPerRevolution.
                _selectedStrokeCalculationEntrySubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<StrokeCalculationEntry> SelectedStrokeCalculationEntryObs => _selectedStrokeCalculationEntrySubject.GetSubject();

        private readonly BehaviorSubjectEx<double?> _incrementsPerRevolutionSubject = new (null);
        public double? IncrementsPerRevolution
        {
            get => _incrementsPerRevolutionSubject.GetSubject().Value;
            set
            {
                // Each push also reaches the two subscriptions in the constructor: the max-stroke
                // recalculation and the RecalcTrigger flag.
                _incrementsPerRevolutionSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        public IObservable<double?> IncrementsPerRevolutionObs => _incrementsPerRevolutionSubject.GetSubject();

        /// <summary>
        /// The identifier is looked up again on every access. It is used as a dictionary key in
        /// AddProductSpecificDataObjects.
        /// </summary>
        private string PrmActuatorType => Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.UsrTableDesiredDrvModuleOutShaftType);

        private string PrmFwVersionMwgModule => Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_4959_FwVersionMwgModule);

        public ObservableCollection<StrokeCalculationEntry> ModelSpecificStrokeCalculationEntries { get; }
        /// <summary>
        /// Full table for both actuator families. Only the entries matching Ac2ActuatorType are
        /// copied into ModelSpecificStrokeCalculationEntries.
        /// </summary>
        private List<StrokeCalculationEntry> StrokeCalculationEntries { get; }
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> DeleteSelectedStrokeCalculationEntryCommand { get; }

        public AdjustEndPositionsAc2ViewModel(PhysicalDeviceViewModel physicalDeviceViewModel,
            PositionViewModel positionViewModel, DriveCommandViewModel driveCommandViewModel,
            TakeControlViewModel takeControlViewModel) : base(physicalDeviceViewModel, positionViewModel,
            driveCommandViewModel, takeControlViewModel)
        {
            // The command can run only while an entry is selected, because its can-execute stream
            // maps the selection to a non-null check.
            DeleteSelectedStrokeCalculationEntryCommand = ReactiveCommand.Create(DeleteSelectedStrokeCalculationEntry,
                    SelectedStrokeCalculationEntryObs.Select(x => x != null))
                .DisposeWith(CompositeDisposable);

            StrokeCalculationEntries = new List<StrokeCalculationEntry>
            {
                new ()
                {
                    ActuatorTypeText = "SA 07.2 / SA 07.6",
                    TotalReductionRatio = 500d / 510,
                    TotalReductionRatioText = "500/510",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SA
                },
                new ()
                {
                    ActuatorTypeText = "SA 10.2",
                    TotalReductionRatio = 1,
                    TotalReductionRatioText = "1/1",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SA,
                },
                new ()
                {
                    ActuatorTypeText = "SA 14.2 / SA 14.6",
                    TotalReductionRatio = 559d / 561,
                    TotalReductionRatioText = "559/561",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SA
                },
                new ()
                {
                    ActuatorTypeText = "SA 16.2",
                    TotalReductionRatio = 1,
                    TotalReductionRatioText = "1/1",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SA
                },
                new ()
                {
                    ActuatorTypeText = "SQ 05.2",
                    TotalReductionRatio = 2475d / 119,
                    TotalReductionRatioText = "2475/119",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SQ
                },
                new ()
                {
                    ActuatorTypeText = "SQ 07.2",
                    TotalReductionRatio = 2475d / 119,
                    TotalReductionRatioText = "2475/119",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SQ,
                },
                new ()
                {
                    ActuatorTypeText = "SQ 10.2",
                    TotalReductionRatio = 3168d / 119,
                    TotalReductionRatioText = "3168/119",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SQ,
                },
                new ()
                {
                    ActuatorTypeText = "SQ 12.2",
                    TotalReductionRatio = 6336d / 119,
                    TotalReductionRatioText = "6336/119",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SQ,
                },
                new ()
                {
                    ActuatorTypeText = "SQ 14.2",
                    TotalReductionRatio = 72864d / 595,
                    TotalReductionRatioText = "72864/595",
                    Ac2ActuatorType = Enums.Ac2ActuatorType.SQ
                }
            };
            // Starts empty and is filled only when Ac2ActuatorType is set to a non-null value.
            ModelSpecificStrokeCalculationEntries = new ObservableCollection<StrokeCalculationEntry>();


            // Recomputes IncrementsPerRevolution when either the selection or the sensor version
            // changes, once both streams have produced a value. The lambda's true result carries
            // no meaning: the work is the property assignment, and the empty Subscribe only keeps
            // the pipeline alive until CompositeDisposable is disposed.
            SelectedStrokeCalculationEntryObs.CombineLatest(MwgVersionObs,
                    (selectedStrokeCalcEntry, mwgVersion) =>
                    {
                        switch (mwgVersion)
                        {
                            // A missing or unavailable sensor version shares the reset branch with
                            // the no-selection guard below.
                            case null or Enums.MwgVersion.NotAvailable:
                            // Because this guard comes before the version cases, the later cases
                            // are reached only with a non-null entry.
                            case var _ when selectedStrokeCalcEntry == null:
                                IncrementsPerRevolution = null;
                                break;
                            case Enums.MwgVersion.SysMwg1x:
                                // Example: SQ 05.2 has ratio 2475/119, about 20.798, so 128 ×
                                // 20.798 gives about 2662.2 increments per revolution.
                                IncrementsPerRevolution = selectedStrokeCalcEntry == null
                                    ? null
                                    : MWG1_X_RESOLUTION * selectedStrokeCalcEntry.TotalReductionRatio;
                                break;
                            case Enums.MwgVersion.LlmMwg2x:
                                IncrementsPerRevolution = selectedStrokeCalcEntry == null
                                    ? null
                                    : _mwg2XResolution * selectedStrokeCalcEntry.TotalReductionRatio;
                                break;
                            default:
                                // An enum value not handled above raises an error from inside the
                                // pipeline.
                                throw new ArgumentOutOfRangeException(nameof(mwgVersion), mwgVersion, null);
                        }

                        return true;
                    })
                .Subscribe().DisposeWith(CompositeDisposable);
            
            // Keeps MaxUnitBasedStrokeValue in step with the stroke limit. A missing limit or a
            // missing IncrementsPerRevolution gives 0 rather than null.
            IncrementsPerRevolutionObs.CombineLatest(PositionViewModel.PositionCalculator.Inputs.MaxStrokeIncrementsObs,
                    (incrementsPerRevolution, maxStroke) =>
                    {
                        if (maxStroke == null || incrementsPerRevolution == null)
                            MaxUnitBasedStrokeValue = 0;
                        else
                        {
                            // ConvertIncrementsToUnitBase reads the property values, not the
                            // lambda arguments. With the ratio already set, its null result can
                            // come only from a missing selection, which becomes 0 here.
                            var val = ConvertIncrementsToUnitBase(maxStroke);
                            MaxUnitBasedStrokeValue = val ?? 0;
                        }

                        return true;
                    })
                .Subscribe()
                .DisposeWith(CompositeDisposable);
            
            // Marks that the unit-based values must be recomputed whenever the increments per
            // revolution change, including when they change to null.
            IncrementsPerRevolutionObs.Do(_ => RecalcTrigger = true).Subscribe().DisposeWith(CompositeDisposable);
        }


        /// <summary>
        /// Clears the opposite-end flag before the selection. Clearing the selection then sets
        /// IncrementsPerRevolution to null and MaxUnitBasedStrokeValue to 0 through the pipelines.
        /// </summary>
        private void DeleteSelectedStrokeCalculationEntry()
        {
            SetOppositeEndPosition = false;
            SelectedStrokeCalculationEntry = null;
        }

        /// <summary>
        /// Rebuilds the offered list in place so bound views see the same collection instance. A
        /// null actuator type leaves the list empty.
        /// </summary>
        private void UpdateStrokeCalculationEntries()
        {
            ModelSpecificStrokeCalculationEntries.Clear();
            if (Ac2ActuatorType == null)
                return;

            var modelItems =
                StrokeCalculationEntries.Where(x => x.Ac2ActuatorType == Ac2ActuatorType);
            foreach (var item in modelItems)
                ModelSpecificStrokeCalculationEntries.Add(item);
        }

        /// <summary>
        /// Returns revolutions for SA entries and degrees for SQ entries. Returns null if the
        /// ratio, the input or the selection is missing. Example: with 2662.2 increments per
        /// revolution, 665 increments is about 0.2498 revolutions, which is about 89.9 degrees for
        /// SQ.
        /// </summary>
        protected override double? ConvertIncrementsToUnitBase(long? increments)
        {
            if (IncrementsPerRevolution == null || increments == null || SelectedStrokeCalculationEntry == null)
                return null;
            var strokeIncrements = (double)increments.Value;
            var inc = strokeIncrements / IncrementsPerRevolution.Value;

            return SelectedStrokeCalculationEntry.Ac2ActuatorType == Enums.Ac2ActuatorType.SQ ? inc * 360 : inc;
        }

        protected override long? ConvertUnitBaseToIncrements(double? unitBasedStroke, uint? maxStroke)
        {
            if (unitBasedStroke == null)
                return null;
            // Rejecting negatives here means the uint casts below never receive a negative value.
            if (unitBasedStroke < 0)
                throw new InvalidOperationException("Only positive values allowed");
            // maxStroke is only checked for null. The result is not limited to it.
            if (IncrementsPerRevolution == null || maxStroke == null || SelectedStrokeCalculationEntry == null)
                return null;

            uint inc;
            if (SelectedStrokeCalculationEntry.Ac2ActuatorType == Enums.Ac2ActuatorType.SQ)
            {
                // SQ input is in degrees and is turned into revolutions first. Example: 90 degrees
                // is 0.25 revolutions, and 0.25 × 2662.2 = 665.55, which rounds to 666.
                var strokeRevolutions = unitBasedStroke.Value / 360;
                inc = (uint)Math.Round(strokeRevolutions * IncrementsPerRevolution.Value, 0,
                    MidpointRounding.AwayFromZero);
            }
            else
            {
                inc = (uint)Math.Round(unitBasedStroke.Value * IncrementsPerRevolution.Value, 0,
                    MidpointRounding.AwayFromZero);
            }

            return inc;
        }

        /// <summary>
        /// Dictionary.Add throws if a key is already present, so these identifiers must not also be
        /// registered elsewhere in the same dictionary.
        /// </summary>
        protected override void AddProductSpecificDataObjects(Dictionary<string, Action<string>> dataObjectsWithAction)
        {
            dataObjectsWithAction.Add(PrmActuatorType, UpdateActuatorType);
            dataObjectsWithAction.Add(PrmFwVersionMwgModule, UpdateFwVersionMwgModule);
        }

        protected override bool CheckProductSpecificConditionsForDefaultSetEndPositionProcedure(
            EndPositionSelection endPositionSelection, bool setAlsoOppositeEndPosition)
        {
            // Without a selected entry there is no conversion factor, so the procedure is stopped
            // with an error message.
            if (SelectedStrokeCalculationEntry == null)
            {
                AlriniaMessageBox.ShowError(View, Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_NoActuatorSizeSelected);
                return false;
            }

            // This procedure is only impacted by a check if LLM MWG 2.x is present and the user wants to set the open end position plus the opposite end position
            if (endPositionSelection == EndPositionSelection.Open && setAlsoOppositeEndPosition && MwgVersion is Enums.MwgVersion.LlmMwg2x)
            {
                // The check applies only to LLM MWG 2.x when setting Open together with the
                // opposite end. A null or empty firmware string, or one that does not split as
                // expected or parse, lets the procedure continue.
                if (!string.IsNullOrEmpty(FwVersionMwgModule))
                {
                    // Expects exactly one " V" separator, with the version text after it. Example:
                    // "X V1.21" gives ["X", "1.21"].
                    var strSplit = FwVersionMwgModule.Split(new string[] { " V" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strSplit.Length == 2)
                    {
                        // Exactly two dot-separated parts are needed, so a three-part version
                        // skips the check.
                        var versionSplit = strSplit[1].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        if (versionSplit.Length == 2)
                        {
                            if (int.TryParse(versionSplit[0], System.Globalization.NumberStyles.Integer,
                                    System.Globalization.CultureInfo.InvariantCulture, out int majorVersion) &&
                                int.TryParse(versionSplit[1], System.Globalization.NumberStyles.Integer,
                                    System.Globalization.CultureInfo.InvariantCulture, out int minorVersion))
                            {
                                // Version compares the minor part as an integer, so "1.3" gives
                                // minor 3 and falls below 1.22.
                                var fwVersion = new Version(majorVersion, minorVersion);
                                var firstSupportedVersion = new Version(1, 22);
                                // Versions before 1.22 are rejected. 1.22 and later
                                // pass.
                                if (fwVersion < firstSupportedVersion)
                                {
                                    AlriniaMessageBox.ShowError(View, Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_RemoteControl_SetEndpositionWithStrokeFunctionNotSupportedByMwg);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }

            return true;
        }

        private void UpdateFwVersionMwgModule(string responseValue)
        {
            FwVersionMwgModule = responseValue;
        }

        /// <summary>
        /// The device value maps SA to MultiTurn, SQ to PartTurn and null to Undefined. Any other
        /// parsed value throws before Ac2ActuatorType is changed.
        /// </summary>
        private void UpdateActuatorType(string responseValue)
        {
            var parsedAc2Value= DataObjectRawValueParser<Ac2ActuatorType?>.ConvertIntStringToEnum(responseValue);
            switch (parsedAc2Value)
            {
                case Enums.Ac2ActuatorType.SA:
                    ActuatorType = Enums.ActuatorType.MultiTurn;
                    break;
                case Enums.Ac2ActuatorType.SQ:
                    ActuatorType = Enums.ActuatorType.PartTurn;
                    break;
                case null:
                    ActuatorType = Enums.ActuatorType.Undefined;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            
            // ActuatorType is set first, so its listeners see the new value before the offered
            // entries are rebuilt.
            Ac2ActuatorType = parsedAc2Value;
        }

        private Ac2ActuatorType? _ac2ActuatorType;
        public Ac2ActuatorType? Ac2ActuatorType
        {
            get => _ac2ActuatorType;
            set
            {
                // Assigning the same value again skips both the notification and the list rebuild.
                if (value == _ac2ActuatorType)
                    return;
                _ac2ActuatorType = value;
                this.RaisePropertyChanged();
                UpdateStrokeCalculationEntries();
            }
        }
        private string _fwVersionMwgModule;
        public string FwVersionMwgModule
        {
            get => _fwVersionMwgModule;
            // The private setter means the value changes only through UpdateFwVersionMwgModule,
            // and repeated identical strings raise no notification.
            private set
            {
                if (value == _fwVersionMwgModule)
                    return;
                _fwVersionMwgModule = value;
                this.RaisePropertyChanged();
            }
        }
    }
}
