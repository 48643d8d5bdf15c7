/*
 * Shows the actuator's live torque in the unit set on the device. It first picks which
 * tripping-limit parameters and torque process-data objects to read, based on the product type and
 * the device's capabilities. Rx pipelines then combine the unit, the last drive direction and the
 * open/close readings. From these they derive the tripping limits, the current torque value, its
 * Nm and percent equivalents, and a formatted display string, all exposed as change-notifying
 * properties. The unit and the drive direction arrive as raw strings through the handlers keyed in
 * DataObjectsWithAction, which push them into the subjects that feed those pipelines. Each unit
 * change stops device monitoring for the old unit's process data and starts it for the new unit's,
 * and DisposeAsync stops it for the unit still active.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Helper;
using ReactiveUI;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Torque
{
    /// <summary>
    /// Builds every pipeline in the constructor and hands each subscription to the base class's
    /// CompositeDisposable; monitoring writes go through the base class's RenlanixService.
    /// </summary>
    public class TorqueViewModel : RemoteControlBaseViewModel
    {
        /// <summary>
        /// Tripping-torque limit parameters. The non-Max pair is the limit itself; the Max pair is
        /// the divisor when a limit is shown in percent. The Precise (Profox) variants replace all
        /// four on NPosIoPro devices that support high-resolution torque data objects.
        /// </summary>
        private static string PrmTorqueLimitNmOpen => DataObjectHelper.GetIdentifier(ParameterId.PRM_2036_TrippingTorqueLimitNmOpen);
        private static string PrmTorqueLimitNmClose => DataObjectHelper.GetIdentifier(ParameterId.PRM_2041_TrippingTorqueLimitNmClose);
        private static string PrmTorqueLimitNmOpenMax => DataObjectHelper.GetIdentifier(ParameterId.PRM_2179_TrippingTorqueOpenMax);
        private static string PrmTorqueLimitNmCloseMax => DataObjectHelper.GetIdentifier(ParameterId.PRM_2181_TrippingTorqueCloseMax);
        private static string PrmTorqueLimitNmOpenProfox => DataObjectHelper.GetIdentifier(ParameterId.PRM_5767_TrippingTorqueOpenPrecise);
        private static string PrmTorqueLimitNmCloseProfox => DataObjectHelper.GetIdentifier(ParameterId.PRM_5768_TrippingTorqueClosePrecise);
        private static string PrmTorqueLimitNmOpenMaxProfox => DataObjectHelper.GetIdentifier(ParameterId.PRM_5770_TrippingTorqueOpenMaxPrecise);
        private static string PrmTorqueLimitNmCloseMaxProfox => DataObjectHelper.GetIdentifier(ParameterId.PRM_5772_TrippingTorqueCloseMaxPrecise);
        /// <summary>
        /// Live torque readings, one open/close pair per unit. The calmed set is used when the
        /// device supports it; the Profox set is used on high-resolution NPosIoPro devices.
        /// </summary>
        private static string PzdTorquePercentOpenCalmed => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_PERCENT_OPEN_CALMED);
        private static string PzdTorquePercentCloseCalmed => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_PERCENT_CLOSE_CALMED);
        private static string PzdTorqueNmOpenCalmed => DataObjectHelper.GetIdentifier(ProcDataId.PZD_1543_TorqueNmOpenCalmed);
        private static string PzdTorqueNmCloseCalmed => DataObjectHelper.GetIdentifier(ProcDataId.PZD_1544_TorqueNmCloseCalmed);
        private static string PzdTorqueLbsOpenCalmed => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_LBS_OPEN_CALMED);
        private static string PzdTorqueLbsCloseCalmed => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_LBS_CLOSE_CALMED);
        private static string PzdTorqueNmOpenCalmedProfox => DataObjectHelper.GetIdentifier(ProcDataId.PZD_2077_TorqueNmOpenCalmedNewScale);
        private static string PzdTorqueNmCloseCalmedProfox => DataObjectHelper.GetIdentifier(ProcDataId.PZD_2078_TorqueNmCloseCalmedNewScale);
        private static string PzdTorqueLbsOpenCalmedProfox => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_LBS_OPEN_CALMED_PROFOX);
        private static string PzdTorqueLbsCloseCalmedProfox => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_LBS_CLOSE_CALMED_PROFOX);

        /// <summary>
        /// Uncalmed readings; used only on non-NPosIoPro devices whose DeviceInfoService reports no
        /// calmed torque process data.
        /// </summary>
        private static string PzdTorquePercentOpen => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_PERCENT_OPEN);
        private static string PzdTorquePercentClose => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_PERCENT_CLOSE);
        private static string PzdTorqueNmOpen => DataObjectHelper.GetIdentifier(ProcDataId.PZD_146_TorqueNmOpen);
        private static string PzdTorqueNmClose => DataObjectHelper.GetIdentifier(ProcDataId.PZD_3_TorqueNmClose);
        private static string PzdTorqueLbsOpen => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_LBS_OPEN);
        private static string PzdTorqueLbsClose => DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_LBS_CLOSE);
        /// <summary>
        /// Flags for the direction the actuator last drove; UpdateLastDriveDirection turns a true
        /// flag into LastDriveDirection.
        /// </summary>
        private static string PzdLastDriveDirectionOpen => DataObjectHelper.GetIdentifier(ProcDataId.PZD_660_LastDriveDirectionOpen);
        private static string PzdLastDriveDirectionClose => DataObjectHelper.GetIdentifier(ProcDataId.PZD_661_LastDriveDirectionClose);

        /// <summary>
        /// Parameter holding the unit the device uses for torque; its raw value is parsed by
        /// UpdateTorqueUnit.
        /// </summary>
        private static string PrmSelectedTorqueUnit => DataObjectHelper.GetIdentifier(ParameterId.PRM_2182_TorqueUnit);
        /// <summary>
        /// Starts Undefined, so the current-value pipeline infers the direction from the readings
        /// until a drive-direction flag reports true.
        /// </summary>
        private readonly BehaviorSubjectEx<DriveDirection> _lastDriveDirectionSubject = new BehaviorSubjectEx<DriveDirection>(DriveDirection.Undefined);
        /// <summary>
        /// Starts null, meaning no unit is known yet; a null unit gives null readings, "n/a" as the
        /// unit text and no display string.
        /// </summary>
        private readonly BehaviorSubjectEx<TorqueUnit?> _currentTorqueUnitSubject = new BehaviorSubjectEx<TorqueUnit?>(default);
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;

        /// <summary>
        /// Built once on first access of DataObjectsWithAction and reused afterwards.
        /// </summary>
        private Dictionary<string, Action<string>> _dataObjectsWithAction;

        private string _currentTorqueDisplayString;
        private decimal? _currentTorqueValueOpen;
        private decimal? _currentTorqueValueClose;
        /// <summary>
        /// ToProperty helper behind CurrentTorqueValue, which is the reading in the selected unit
        /// for the direction in effect.
        /// </summary>
        private readonly ObservableAsPropertyHelper<decimal?> _currentTorqueValue;
        private decimal? _currentTrippingTorque;
        /// <summary>
        /// A subject rather than a plain field, so CurrentTorqueValuePercentObs can feed the
        /// display-string pipeline whenever the percent changes.
        /// </summary>
        private readonly BehaviorSubject<decimal?> _currentTorqueValuePercentSubject = new BehaviorSubject<decimal?>(default);
        private decimal? _currentTorqueValueNm;
        
        private decimal? _torqueMaxOpen;
        private decimal? _torqueMaxClose;
        
        /// <summary>
        /// ToProperty helpers behind TrippingTorqueOpen/Close, the limits converted to the selected
        /// unit.
        /// </summary>
        private readonly ObservableAsPropertyHelper<decimal?> _trippingTorqueOpen;
        private readonly ObservableAsPropertyHelper<decimal?> _trippingTorqueClose;
        
        /// <summary>
        /// Subscription of the display-string pipeline; it is also added to CompositeDisposable.
        /// </summary>
        private readonly IDisposable _torqueDisplayStringSub;
        
        public TorqueViewModel(PhysicalDeviceViewModel physicalDeviceViewModel) : base(physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            // Captured by the local RegisterRenlanixDataObjectStreamTorqueDataObjects, which looks
            // every torque object up in this repository.
            var dataObjectRepository = _physicalDeviceViewModel.RenlanixDeviceInfoService!.DefinitionService.DataObjectRepositoryRenlanix;
            // Chooses the identifier set. NPosIoPro devices pick between the Profox and standard
            // limits; other products always use the standard limits and pick between calmed and
            // raw readings.
            if (_physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.NPosIoPro)
            {
                // With high-resolution support, both the limits and the Nm/lbs readings switch to
                // their Precise/new-scale identifiers.
                if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsProfoxHighResolutionTorqueDataObjectsSupported)
                {
                    TrippingTorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmOpenProfox);
                    TrippingTorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmCloseProfox);
                    TrippingTorqueNmOpenMax = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmOpenMaxProfox);
                    TrippingTorqueNmCloseMax = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmCloseMaxProfox);

                    TorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmOpenCalmedProfox);
                    TorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmCloseCalmedProfox);
                    TorqueLbsOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsOpenCalmedProfox);
                    TorqueLbsClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsCloseCalmedProfox);
                }
                else
                {
                    TrippingTorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmOpen);
                    TrippingTorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmClose);
                    TrippingTorqueNmOpenMax = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmOpenMax);
                    TrippingTorqueNmCloseMax = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmCloseMax);
                    
                    TorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmOpenCalmed);
                    TorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmCloseCalmed);
                    TorqueLbsOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsOpenCalmed);
                    TorqueLbsClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsCloseCalmed);
                }

                // On NPosIoPro the percent readings always use the calmed identifiers, whatever
                // the high-resolution flag says.
                TorquePercentOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorquePercentOpenCalmed);
                TorquePercentClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorquePercentCloseCalmed);
            }
            else
            {
                TrippingTorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmOpen);
                TrippingTorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmClose);
                TrippingTorqueNmOpenMax = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmOpenMax);
                TrippingTorqueNmCloseMax = RegisterRenlanixDataObjectStreamTorqueDataObjects(PrmTorqueLimitNmCloseMax);

                // Calmed readings are used only when the device reports support for them;
                // otherwise the raw readings below are used.
                if (DeviceInfoService!.IsCalmedTorqueProcessDataForRCSupported)
                {
                    TorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmOpenCalmed);
                    TorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmCloseCalmed);
                    TorqueLbsOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsOpenCalmed);
                    TorqueLbsClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsCloseCalmed);

                    TorquePercentOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorquePercentOpenCalmed);
                    TorquePercentClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorquePercentCloseCalmed);
                }
                else
                {
                    TorqueNmOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmOpen);
                    TorqueNmClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueNmClose);
                    TorqueLbsOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsOpen);
                    TorqueLbsClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorqueLbsClose);

                    TorquePercentOpen = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorquePercentOpen);
                    TorquePercentClose = RegisterRenlanixDataObjectStreamTorqueDataObjects(PzdTorquePercentClose);
                }
            }

            // Recomputes the open limit whenever the Max limit, the limit or the unit changes;
            // CombineLatest emits only after each source has produced a value. Example: a limit of
            // 40 Nm with a max of 80 Nm shown in Percent gives 50.
            _trippingTorqueOpen = TrippingTorqueNmOpenMax.Value.ValueObs.GetSubject()
                .CombineLatest(TrippingTorqueNmOpen.Value.ValueObs.GetSubject(), CurrentTorqueUnitObs,
                    (trippingTorqueNmOpenMax, trippingTorqueNmOpen, torqueUnit) =>
                    {
                        var result = CalcTorqueLimitDependentToSelectedUnit(trippingTorqueNmOpenMax, trippingTorqueNmOpen, torqueUnit);

                        // The display ceiling is 20 % above the limit, e.g. a limit of 50 gives a
                        // TorqueMaxOpen of 60. A null limit clears it.
                        TorqueMaxOpen = result.HasValue ? result * TORQUE_OVERFLOW_FACTOR : null;

                        return result;
                    })
                .ToProperty(this, nameof(TrippingTorqueOpen))
                .DisposeWith(CompositeDisposable);
            
            // Same calculation for the close direction, writing TorqueMaxClose.
            _trippingTorqueClose = TrippingTorqueNmCloseMax.Value.ValueObs.GetSubject()
                .CombineLatest(TrippingTorqueNmClose.Value.ValueObs.GetSubject(), CurrentTorqueUnitObs,
                    (trippingTorqueNmCloseMax, trippingTorqueNmClose, torqueUnit) =>
                    {
                        var result = CalcTorqueLimitDependentToSelectedUnit(trippingTorqueNmCloseMax, trippingTorqueNmClose, torqueUnit);

                        TorqueMaxClose = result.HasValue ? result * TORQUE_OVERFLOW_FACTOR : null;

                        return result;
                    })
                .ToProperty(this, nameof(TrippingTorqueClose))
                .DisposeWith(CompositeDisposable);
            
            // Inputs of the current-value pipeline. openMax and closeMax hold the Nm tripping
            // limits, not the Max parameters, and act as the 100 % reference for percent
            // conversions.
            var tpOpen = TorquePercentOpen.Value.ValueObs.GetSubject();
            var tpClose = TorquePercentClose.Value.ValueObs.GetSubject();
            var tnOpen = TorqueNmOpen.Value.ValueObs.GetSubject();
            var tnClose = TorqueNmClose.Value.ValueObs.GetSubject();
            var tlOpen = TorqueLbsOpen.Value.ValueObs.GetSubject();
            var tlClose = TorqueLbsClose.Value.ValueObs.GetSubject();
            var closeMax = TrippingTorqueNmClose.Value.ValueObs.GetSubject();
            var openMax = TrippingTorqueNmOpen.Value.ValueObs.GetSubject();
            // Runs on every change of the unit, the direction or any reading. It picks the open or
            // close reading and updates CurrentTorqueValueOpen/Close, CurrentTrippingTorque,
            // CurrentTorqueValueNm and CurrentTorqueValuePercent as side effects. It returns the
            // chosen reading, or null.
            var currentTorqueValueObs = CurrentTorqueUnitObs
                .CombineLatest(LastDriveDirectionObs, tpOpen, tpClose, tnOpen, tnClose, tlOpen, tlClose, openMax, closeMax,
                (torqueUnit, lastDriveDirection, pOpen, pClose, nmOpen, nmClose, lbsOpen, lbsClose, trippingTorqueNmOpen, trippingTorqueNmClose) =>
                {
                    decimal? result = null;
                    decimal? open = null;
                    decimal? close = null;

                    // With a null unit, open and close stay null; the null-reading and else
                    // branches below then clear the Nm and percent values.
                    if (torqueUnit != null)
                    {
                        switch (torqueUnit)
                        {
                            // kN reads the same Nm objects, and no conversion is applied to them.
                            case TorqueUnit.Nm:
                            case TorqueUnit.KiloNewton:
                                open = nmOpen;
                                close = nmClose;
                                break;
                            case TorqueUnit.Ftlb:
                                open = lbsOpen;
                                close = lbsClose;
                                break;
                            case TorqueUnit.Percent:
                                open = pOpen;
                                close = pClose;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException(nameof(torqueUnit), torqueUnit, null);
                        }
                    }

                    // Stored before the direction switch because the Open and Close cases read
                    // these properties back as their result.
                    CurrentTorqueValueOpen = open;
                    CurrentTorqueValueClose = close;
                    
                    switch (lastDriveDirection)
                    {
                        // With no known direction, open wins when only open is positive or when it
                        // is at least as large as close. Example: open 5 and close 3 pick open;
                        // open 4 and close 4 also pick open.
                        case DriveDirection.Undefined when (open > 0 && (close is null or 0))
                                                           || (open > 0 && close > 0 && (open > close || open == close)):
                            result = open;
                            // Reads TrippingTorqueOpen, which needs _trippingTorqueOpen to exist;
                            // that helper is created above, before this pipeline is subscribed.
                            CurrentTrippingTorque = TrippingTorqueOpen;
                            if (torqueUnit is TorqueUnit.Nm or TorqueUnit.KiloNewton)
                            {
                                CurrentTorqueValueNm = result;
                                // Example: a reading of 30 Nm with a 60 Nm limit gives 50 %. A
                                // null or non-positive limit leaves the percent at its previous
                                // value.
                                if (trippingTorqueNmOpen > 0)
                                {
                                    CurrentTorqueValuePercent = (100M * result) / trippingTorqueNmOpen;
                                }
                            }
                            else if (torqueUnit == TorqueUnit.Percent)
                            {
                                if (trippingTorqueNmOpen > 0)
                                {
                                    // Example: a 25 % reading with an 80 Nm limit gives 20 Nm. The
                                    // percent is set even when the limit is missing.
                                    CurrentTorqueValueNm = result / 100M * trippingTorqueNmOpen;
                                }

                                CurrentTorqueValuePercent = result;
                            }
                            else if (torqueUnit == TorqueUnit.Ftlb)
                            {
                                // Converts ft-lb to Nm rounded to a whole number, and bases the
                                // percent on that rounded value. Example: 10 ft-lb becomes 13.558,
                                // rounded to 14 Nm; with a 70 Nm limit that is 20 %.
                                decimal currentTorqueValueNm = Math.Round(result.Value * FT_LB_FACTOR, 0);
                                CurrentTorqueValueNm = currentTorqueValueNm;
                                if (trippingTorqueNmOpen > 0)
                                {
                                    decimal torqueUnitPerMaxTorque = (100M * currentTorqueValueNm);
                                    CurrentTorqueValuePercent = torqueUnitPerMaxTorque / trippingTorqueNmOpen;
                                }
                            }
                            else
                            {
                                CurrentTorqueValueNm = null;
                                CurrentTorqueValuePercent = null;
                            }
                            
                            break;
                        // Close is chosen only when it is strictly larger than open, or when it is
                        // the only positive reading; ties were already taken by the open case.
                        case DriveDirection.Undefined when (close > 0 && (open is null or 0))
                                                           || (close > 0 && open > 0 && (close > open)):
                            result = close;
                            CurrentTrippingTorque = TrippingTorqueClose;
                            if (torqueUnit is TorqueUnit.Nm or TorqueUnit.KiloNewton)
                            {
                                CurrentTorqueValueNm = result;
                                if (trippingTorqueNmClose > 0)
                                    CurrentTorqueValuePercent = (100M * result) / trippingTorqueNmClose;
                            }
                            else if (torqueUnit == TorqueUnit.Percent)
                            {
                                if (trippingTorqueNmClose > 0)
                                {
                                    CurrentTorqueValueNm = result / 100M * trippingTorqueNmClose;
                                }

                                CurrentTorqueValuePercent = result;
                            }
                            else if (torqueUnit == TorqueUnit.Ftlb)
                            {
                                decimal currentTorqueValueNm = Math.Round(result.Value * FT_LB_FACTOR, 0);
                                CurrentTorqueValueNm = currentTorqueValueNm;
                                if (trippingTorqueNmClose > 0)
                                {
                                    decimal resultFtLb = (100M * currentTorqueValueNm);
                                    CurrentTorqueValuePercent = resultFtLb / trippingTorqueNmClose;
                                }
                            }
                            else
                            {
                                CurrentTorqueValueNm = null;
                                CurrentTorqueValuePercent = null;
                            }
                            break;
                        // Both readings at zero report 0 for the value, the Nm and the percent;
                        // CurrentTrippingTorque keeps its last value.
                        case DriveDirection.Undefined when close == 0 && open == 0:
                            result = 0;
                            CurrentTorqueValueNm = 0;
                            CurrentTorqueValuePercent = 0;
                            break;
                        // Both readings missing clear the Nm and percent values and return null.
                        case DriveDirection.Undefined when close == null && open == null:
                            CurrentTorqueValueNm = null;
                            CurrentTorqueValuePercent = null;
                            break;
                        // Any other undefined combination, such as open 0 with close null or
                        // negative readings, returns null and leaves the Nm and percent values
                        // unchanged.
                        case DriveDirection.Undefined:
                            break;
                        // A known Open direction uses the open reading even when close is larger
                        // or the open reading is null.
                        case DriveDirection.Open:
                            result = CurrentTorqueValueOpen;
                            CurrentTrippingTorque = TrippingTorqueOpen;
                            if (torqueUnit is TorqueUnit.Nm or TorqueUnit.KiloNewton)
                            {
                                CurrentTorqueValueNm = result;
                                if (trippingTorqueNmOpen > 0)
                                    CurrentTorqueValuePercent = (100M * result) / trippingTorqueNmOpen;
                            }
                            else if (torqueUnit == TorqueUnit.Percent)
                            {
                                CurrentTorqueValuePercent = result;
                                if (trippingTorqueNmOpen > 0)
                                {
                                    CurrentTorqueValueNm = result / 100M * trippingTorqueNmOpen;
                                }
                            }
                            else if (torqueUnit == TorqueUnit.Ftlb)
                            {
                                // The null check is needed here because the open reading may be
                                // missing. The undefined cases reach this conversion only with a
                                // positive result.
                                decimal? currentTorqueValueNm = result != null ? Math.Round(result.Value * FT_LB_FACTOR, 0) : null;
                                CurrentTorqueValueNm = currentTorqueValueNm;
                                if (trippingTorqueNmOpen > 0)
                                {
                                    decimal? resultFtLb = (100M * currentTorqueValueNm);
                                    CurrentTorqueValuePercent = resultFtLb / trippingTorqueNmOpen;
                                }
                            }
                            else
                            {
                                CurrentTorqueValueNm = null;
                                CurrentTorqueValuePercent = null;
                            }
                            break;
                        
                        // Mirror of the Open case, using the close reading and the close limits.
                        case DriveDirection.Close:
                            result = CurrentTorqueValueClose;
                            CurrentTrippingTorque = TrippingTorqueClose;
                            if (torqueUnit is TorqueUnit.Nm or TorqueUnit.KiloNewton)
                            {
                                CurrentTorqueValueNm = result;
                                if (trippingTorqueNmClose > 0)
                                    CurrentTorqueValuePercent = (100M * result) / trippingTorqueNmClose;
                            }
                            else if (torqueUnit == TorqueUnit.Percent)
                            {
                                CurrentTorqueValuePercent = result;
                                if (trippingTorqueNmClose > 0)
                                {
                                    CurrentTorqueValueNm = result / 100M * trippingTorqueNmClose;
                                }
                            }
                            else if (torqueUnit == TorqueUnit.Ftlb)
                            {
                                decimal? currentTorqueValueNm = result != null ? Math.Round(result.Value * FT_LB_FACTOR, 0) : null;
                                CurrentTorqueValueNm = currentTorqueValueNm;
                                if (trippingTorqueNmClose > 0)
                                {
                                    decimal? resultFtLb = (100M * currentTorqueValueNm);
                                    CurrentTorqueValuePercent = resultFtLb / trippingTorqueNmClose;
                                }
                            }
                            else
                            {
                                CurrentTorqueValueNm = null;
                                CurrentTorqueValuePercent = null;
                            }
                            break;
                        
                        // Reached only for a DriveDirection value not handled above.
                        default:
                            throw new ArgumentOutOfRangeException(nameof(lastDriveDirection), lastDriveDirection, null);
                    }

                    return result;
                });
            // ToProperty subscribes to the pipeline, so the side effects above start running from
            // here.
            _currentTorqueValue = currentTorqueValueObs
                .ToProperty(this, nameof(CurrentTorqueValue))
            .DisposeWith(CompositeDisposable);

            // Buffer(2, 1) emits each previous/new unit pair, e.g. [Nm, Ftlb], so monitoring for
            // Nm is stopped before Ftlb is started. A repeated unit is stopped and then started
            // again.
            CurrentTorqueUnitObs
                .Buffer(2, 1)
                .Do(async x =>
                {
                    try
                    {
                        // A null previous unit, as with the initial value, skips the stop step.
                        if (x[0] is {} oldUnit)
                        {
                            await ToggleTorqueDataObjectsSubscription(oldUnit, false);
                        }

                        if (x[1] is {} newUnit)
                        {
                            await ToggleTorqueDataObjectsSubscription(newUnit, true);
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures of the monitoring writes are logged here and not rethrown.
                        Log.Error("Start/Stop monitoring failed!", e);
                    }
                })
                .Subscribe()
                .DisposeWith(CompositeDisposable);

            // True for every NPosIoPro device, independent of
            // IsProfoxHighResolutionTorqueDataObjectsSupported; it only controls the number of
            // decimals in the display string.
            IsHighPrecisionTorqueSupported = physicalDeviceViewModel.ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.NPosIoPro;

            // Rebuilds CurrentTorqueDisplayString from the unit, the current value and the
            // percent. The selector's bool result is discarded; only the side effect matters.
            _torqueDisplayStringSub = CurrentTorqueUnitObs
                .CombineLatest(currentTorqueValueObs, CurrentTorqueValuePercentObs, (torqueUnit, torqueValue, torquePercent) =>
                {
                    switch (torqueUnit)
                    {
                        case null:
                            CurrentTorqueDisplayString = null;
                            break;

                        case TorqueUnit.Nm:
                        case TorqueUnit.Ftlb:
                        case TorqueUnit.KiloNewton:
                            // Absolute units need both numbers. If either is missing the string is
                            // cleared, including when only the percent is unknown.
                            if (torqueValue == null || torquePercent == null)
                            {
                                CurrentTorqueDisplayString = null;
                                return false;
                            }

                            if (IsHighPrecisionTorqueSupported)
                            {
                                // Example: a value of 12.34 Nm at 45.67 % shows "12.3 Nm / 45.7 %"
                                // in high precision and "12 Nm / 45.7 %" otherwise.
                                CurrentTorqueDisplayString = string.Format("{0:F1} {1} / {2:F1} %", torqueValue,
                                    CurrentTorqueUnitString,
                                    torquePercent.Value);
                            }
                            else
                            {
                                CurrentTorqueDisplayString = string.Format("{0:F0} {1} / {2:F1} %", torqueValue,
                                    CurrentTorqueUnitString,
                                    torquePercent.Value);
                            }
                            break;
                        
                        // In Percent the value already is the percentage, so only it and the "%"
                        // sign are shown, with one or zero decimals.
                        case TorqueUnit.Percent:
                            if (IsHighPrecisionTorqueSupported)
                            {
                                CurrentTorqueDisplayString = string.Format("{0:F1} {1}", torqueValue,
                                    CurrentTorqueUnitString);
                            }
                            else
                            {
                                CurrentTorqueDisplayString = string.Format("{0:F0} {1}", torqueValue,
                                    CurrentTorqueUnitString);
                            }
                            break;
                        
                        default:
                            throw new ArgumentOutOfRangeException("torqueUnit", torqueUnit, null);
                    }

                    return true;
                })
                .Subscribe()
                .DisposeWith(CompositeDisposable);

            // Resolves an identifier to its scaled data object. It throws when the object is
            // missing or of another type, so the constructor fails instead of building pipelines
            // on null.
            DataObjectRenlanix<DataObjectValueScaled> RegisterRenlanixDataObjectStreamTorqueDataObjects(string dataObjectId)
            {
                var dataObject = dataObjectRepository.GetRenlanix<DataObjectValueScaled>(dataObjectId);
                if (dataObject == null)
                {
                    throw new InvalidOperationException($"DataObject '{dataObjectId}' not found or is not of type 'DataObjectValueScaled'.");
                }
                
                return dataObject;
            }
        }

        /// <summary>
        /// Stops monitoring for the unit still selected; with no unit known, no monitoring was
        /// started and nothing is written.
        /// </summary>
        protected override async Task DisposeAsync()
        {
            if (CurrentTorqueUnit.HasValue)
            {
                await ToggleTorqueDataObjectsSubscription(CurrentTorqueUnit.Value, false);
            }
        }

        /// <summary>
        /// Starts or stops device monitoring for both directions of the unit's readings, close
        /// before open. Nm and kN share the same objects.
        /// </summary>
        private async Task ToggleTorqueDataObjectsSubscription(TorqueUnit torqueUnit, bool start)
        {
            switch (torqueUnit)
            {
                case TorqueUnit.Nm:
                case TorqueUnit.KiloNewton:
                    await StartStopSubscriptions(TorqueNmClose.ID, start);
                    await StartStopSubscriptions(TorqueNmOpen.ID, start);
                    break;
                case TorqueUnit.Ftlb:
                    await StartStopSubscriptions(TorqueLbsClose.ID, start);
                    await StartStopSubscriptions(TorqueLbsOpen.ID, start);
                    break;
                case TorqueUnit.Percent:
                    await StartStopSubscriptions(TorquePercentClose.ID, start);
                    await StartStopSubscriptions(TorquePercentOpen.ID, start);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(torqueUnit), torqueUnit, null);
            }
        }

        /// <summary>
        /// Writes the monitoring flag for one identifier. Identifiers that are not process data
        /// throw before any write.
        /// </summary>
        private async Task StartStopSubscriptions(string procDataIdentifier, bool start)
        {
            var dataObjType = DataObjectHelper.GetDataObjectType(procDataIdentifier);
            if (dataObjType != DataObjectType.ProcData)
            {
                throw new InvalidOperationException("Only ProcData type is supported");
            }

            await RenlanixService.WriteMonitoringAsync(procDataIdentifier, start);
        }

        /// <summary>
        /// Identifiers whose raw values this view model handles: the unit and the two direction
        /// flags get parsers. The four tripping-limit entries carry a null action here.
        /// </summary>
        protected override Dictionary<string, Action<string>> DataObjectsWithAction => _dataObjectsWithAction ??= new Dictionary<string, Action<string>>
        {
            { PrmSelectedTorqueUnit, UpdateTorqueUnit },
            { PzdLastDriveDirectionClose, o => UpdateLastDriveDirection(o, DriveDirection.Close) },
            { PzdLastDriveDirectionOpen, o => UpdateLastDriveDirection(o, DriveDirection.Open) },
            { TrippingTorqueNmCloseMax.ID, null },
            { TrippingTorqueNmOpenMax.ID, null },
            { TrippingTorqueNmClose.ID, null },
            { TrippingTorqueNmOpen.ID, null },
        };

        /// <summary>
        /// Converts a limit held in Nm into the selected unit, or returns null when the limit, the
        /// max or the unit is missing.
        /// </summary>
        private decimal? CalcTorqueLimitDependentToSelectedUnit(decimal? trippingTorqueLimitNmMax, decimal? trippingTorqueLimitNm, TorqueUnit? torqueUnit)
        {
            const int percentRatio = 100;

            if (trippingTorqueLimitNmMax == null || trippingTorqueLimitNm == null || torqueUnit == null)
            {
                return null;
            }

            switch (torqueUnit)
            {
                case TorqueUnit.Nm:
                case TorqueUnit.KiloNewton:
                    // Nm and kN return the limit unchanged.
                    return trippingTorqueLimitNm;
                case TorqueUnit.Ftlb:
                    // Example: 100 Nm divided by the factor gives 73.76, rounded to 74 ft-lb.
                    return Math.Round(trippingTorqueLimitNm.Value / FT_LB_FACTOR, 0);
                case TorqueUnit.Percent:
                    // Example: a 30 Nm limit with a 120 Nm max gives 25. A zero max makes the
                    // decimal division throw DivideByZeroException.
                    var percentageOfMax = percentRatio * trippingTorqueLimitNm;
                    return percentageOfMax / trippingTorqueLimitNmMax;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Parses the integer string into a TorqueUnit?. The setter pushes it into the unit subject
        /// that drives every pipeline and the monitoring swap.
        /// </summary>
        private void UpdateTorqueUnit(string responseValue)
        {
            CurrentTorqueUnit = DataObjectRawValueParser<TorqueUnit?>.ConvertIntStringToEnum(responseValue);
        }

        /// <summary>
        /// Only a flag that parses as true sets the direction. False or unparseable values leave
        /// the last direction in place, so it persists until the other flag turns true.
        /// </summary>
        private void UpdateLastDriveDirection(string responseValue, DriveDirection driveDirection)
        {
            var isSelected = DataObjectRawValueParser.ConvertUshortStringToNullableBool(responseValue);
            if (isSelected == true)
            {
                LastDriveDirection = driveDirection;
            }
        }

        /// <summary>
        /// Newton-metres per foot-pound: ft-lb readings are multiplied by it, and Nm limits are
        /// divided by it.
        /// </summary>
        private const decimal FT_LB_FACTOR = 1.3558179483314004m;

        /// <summary>
        /// Headroom applied to the tripping limits for TorqueMaxOpen/Close.
        /// </summary>
        private const decimal TORQUE_OVERFLOW_FACTOR = 1.2m;

        /// <summary>
        /// Backed by the subject, so each assignment also reaches LastDriveDirectionObs and the
        /// current-value pipeline, even when the value repeats.
        /// </summary>
        public DriveDirection LastDriveDirection
        {
            get => _lastDriveDirectionSubject.GetSubject().Value;
            private set
            {
                _lastDriveDirectionSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
            }
        }

        public IObservable<DriveDirection> LastDriveDirectionObs => _lastDriveDirectionSubject.GetSubject();

        /// <summary>
        /// Setting the unit emits into CurrentTorqueUnitObs, which retriggers the limit, value and
        /// display pipelines and the monitoring swap.
        /// </summary>
        public TorqueUnit? CurrentTorqueUnit
        {
            get => _currentTorqueUnitSubject.GetSubject().Value;
            private set
            {
                _currentTorqueUnitSubject.GetSubject().OnNext(value);
                this.RaisePropertyChanged();
                // CurrentTorqueUnitString is derived from the unit and has no setter, so its
                // change is raised here.
                this.RaisePropertyChanged(nameof(CurrentTorqueUnitString));
            }
        }
        public IObservable<TorqueUnit?> CurrentTorqueUnitObs => _currentTorqueUnitSubject.GetSubject();

        /// <summary>
        /// Label used in the display string; a null unit gives "n/a".
        /// </summary>
        public string CurrentTorqueUnitString
        {
            get
            {
                switch (CurrentTorqueUnit)
                {
                    case TorqueUnit.Nm:
                        return "Nm";
                    case TorqueUnit.Ftlb:
                        return "ft-lb";
                    case TorqueUnit.Percent:
                        return "%";
                    case TorqueUnit.KiloNewton:
                        return "kN";
                    case null:
                        return "n/a";
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged only when the text actually changes.
        /// </summary>
        public string CurrentTorqueDisplayString
        {
            get => _currentTorqueDisplayString;
            private set
            {
                if (value ==  _currentTorqueDisplayString)
                {
                    return;
                }
                _currentTorqueDisplayString = value;
                this.RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Open reading in the selected unit, refreshed by the current-value pipeline before
        /// direction selection.
        /// </summary>
        public decimal? CurrentTorqueValueOpen
        {
            get => _currentTorqueValueOpen;
            private set
            {
                if (value == _currentTorqueValueOpen)
                {
                    return;
                }

                _currentTorqueValueOpen = value;
                this.RaisePropertyChanged();
            }
        }

        public decimal? CurrentTorqueValueClose
        {
            get => _currentTorqueValueClose;
            private set
            {
                if (value == _currentTorqueValueClose)
                {
                    return;
                }

                _currentTorqueValueClose = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Last value produced by the current-value pipeline; null until that pipeline emits or
        /// when no reading applies.
        /// </summary>
        public decimal? CurrentTorqueValue => _currentTorqueValue!.Value;

        /// <summary>
        /// Limit matching the direction in effect. It is updated only when a direction is chosen,
        /// so the zero and null cases keep the previous limit.
        /// </summary>
        public decimal? CurrentTrippingTorque
        {
            get => _currentTrippingTorque;
            private set
            {
                if (value == _currentTrippingTorque)
                {
                    return;
                }

                _currentTrippingTorque = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the other values, this setter is public. Writing a new value pushes it into the
        /// subject that feeds the display string.
        /// </summary>
        public decimal? CurrentTorqueValuePercent
        {
            get => _currentTorqueValuePercentSubject.Value;
            set
            {
                if (_currentTorqueValuePercentSubject.Value == value)
                {
                    return;
                }
                _currentTorqueValuePercentSubject.OnNext(value);
                this.RaisePropertyChanged();
            }
        }
        
        public IObservable<decimal?> CurrentTorqueValuePercentObs => _currentTorqueValuePercentSubject;
        
        /// <summary>
        /// Current torque in Nm, or converted to Nm from percent or ft-lb using the tripping limit.
        /// </summary>
        public decimal? CurrentTorqueValueNm
        {
            get => _currentTorqueValueNm;
            private set
            {

                if (value == _currentTorqueValueNm)
                {
                    return;
                }
                _currentTorqueValueNm = value;
                this.RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Written by the open tripping pipeline as the limit times 1.2; null while the limit is
        /// unknown.
        /// </summary>
        public decimal? TorqueMaxOpen
        {
            get => _torqueMaxOpen;
            set
            {
                if (value == _torqueMaxOpen)
                {
                    return;
                }

                _torqueMaxOpen = value;
                this.RaisePropertyChanged();
            }
        }
        
        public decimal? TorqueMaxClose
        {
            get => _torqueMaxClose;
            set
            {
                if (value == _torqueMaxClose)
                {
                    return;
                }

                _torqueMaxClose = value;
                this.RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Open/close limits in the selected unit, as last computed by the tripping pipelines.
        /// </summary>
        public decimal? TrippingTorqueOpen => _trippingTorqueOpen!.Value;
        public decimal? TrippingTorqueClose => _trippingTorqueClose!.Value;
        public bool IsHighPrecisionTorqueSupported { get; }

        /// <summary>
        /// Data objects chosen in the constructor according to the product type and device
        /// capabilities; their IDs are used for the monitoring writes and the handler map.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueNmOpen { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueNmClose { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueNmOpenMax { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueNmCloseMax { get; }

        public DataObjectRenlanix<DataObjectValueScaled> TorqueNmOpen { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TorqueNmClose { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TorqueLbsOpen { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TorqueLbsClose { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TorquePercentOpen { get; }
        public DataObjectRenlanix<DataObjectValueScaled> TorquePercentClose { get; }
    }
}
