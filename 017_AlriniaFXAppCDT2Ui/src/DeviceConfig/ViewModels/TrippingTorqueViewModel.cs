/*
 * Lets a user edit a device's tripping torque value and its allowed min and max range, and switch
 * the unit they are shown in. The constructor takes the ESD torque and four digital-input
 * parameters from the repository, but only for the two TIGRON safety device types. Init must run
 * before anything else: it reads the parameters from the device, wraps the value, min and max in
 * unit-converting settings objects, and picks the starting unit. Changing TorqueUnitType
 * recalculates all three settings. WriteChanges writes only the changed settings, first asking the
 * user to confirm on safety devices if the new value exceeds the ESD torque.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class TrippingTorqueViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Factor for converting newton metres to foot-pounds, used by both converters in
        /// CreateDataObject. For example, 100 Nm times this factor gives about 73.756 ftlb.
        /// </summary>
        private const double NM_TO_FTLB_FACTOR = 0.73756214927726535d;

        /// <summary>
        /// Base values of a digital-input enum. WriteChanges checks 2 and 3 when MotorDirection is
        /// Open and 4 and 5 when it is Close.
        /// </summary>
        private const ushort SAFETY_INPUT_OPEN = 2;
        private const ushort SAFETY_INPUT_OPEN_WITH_STEPPING = 3;
        private const ushort SAFETY_INPUT_CLOSE = 4;
        private const ushort SAFETY_INPUT_CLOSE_WITH_STEPPING = 5;

        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        private RenlanixService _renlanixService;

        private string _displayName;
        private TorqueUnitType _torqueUnitType;
        private DataObjectSettingScaledSeveralUnits _value;
        private DataObjectSettingScaledSeveralUnits _valueMin;
        private DataObjectSettingScaledSeveralUnits _valueMax;

        private BaseWindow _view;
        private bool _isLinearActuator;

        public DeviceIdentType DeviceIdentType { get; }
        public MotorDirection MotorDirection { get; }

        /// <summary>
        /// The value is compared to true, so this is false when ValueMin is null or its change flag
        /// has no value. The property name is passed as the subject key.
        /// </summary>
        private bool IsMinEditValueChanged => this.ValueMin?.IsChangedObs.GetSubject(nameof(this.IsMinEditValueChanged)).Value == true;

        private bool IsMaxEditValueChanged => this.ValueMax?.IsChangedObs.GetSubject(nameof(this.IsMaxEditValueChanged)).Value == true;

        private bool IsValueChanged => this.Value?.IsChangedObs.GetSubject(nameof(this.IsValueChanged)).Value == true;

        /// <summary>
        /// The non-short-circuit | evaluates all three flags. A change in any one of the three
        /// settings makes WriteChanges proceed.
        /// </summary>
        private bool HasChanges => this.IsMinEditValueChanged | this.IsMaxEditValueChanged | this.IsValueChanged;

        #region Properties

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                Set(nameof(DisplayName), ref _displayName, value);
            }
        }

        public TorqueUnitType TorqueUnitType
        {
            get { return _torqueUnitType; }
            set
            {
                // Set returns true only when the new unit differs from the stored one, so the
                // conversion runs only on a real change. ChangeUnit dereferences Value, ValueMin
                // and ValueMax, so they must already be assigned; Init assigns them before it sets
                // this property.
                if (Set(nameof(TorqueUnitType), ref _torqueUnitType, value))
                {
                    ChangeUnit(value);
                }
            }
        }

        public DataObjectSettingScaledSeveralUnits Value
        {
            get { return _value; }
            set { Set(nameof(Value), ref _value, value); }
        }

        public DataObjectSettingScaledSeveralUnits ValueMin
        {
            get { return _valueMin; }
            set { Set(nameof(ValueMin), ref _valueMin, value); }
        }


        public DataObjectSettingScaledSeveralUnits ValueMax
        {
            get { return _valueMax; }
            set { Set(nameof(ValueMax), ref _valueMax, value); }
        }

        public bool IsLinearActuator
        {
            get { return _isLinearActuator; }
            set { Set(nameof(IsLinearActuator), ref _isLinearActuator, value); }
        }

        //Safety-DO
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput04SafetyDataObject { get; set; }
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput03SafetyDataObject { get; set; }
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput02SafetyDataObject { get; set; }
        public DataObjectRenlanix<DataObjectValueEnum> DigitalInput01SafetyDataObject { get; set; }

        //ESD-DO
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueEsdDataObject { get; set; }
        #endregion

        /// <summary>
        /// If the repository is missing, the constructor stops after setting the display name, so
        /// the ESD and digital-input objects stay null. For non-safety device types they are never
        /// fetched.
        /// </summary>
        public TrippingTorqueViewModel(string displayNameId, DataDefinitionServiceRenlanix dataDefinitionService, MotorDirection motorMotorDirection)
        {
            _dataDefinitionService = dataDefinitionService;
            this.DeviceIdentType = dataDefinitionService.DeviceIdentType;
            this.MotorDirection = motorMotorDirection;

            // ResourceManager.GetString returns null when no resource has this key, so DisplayName
            // can be null.
            this.DisplayName = SoftwareTexts.ResourceManager.GetString(displayNameId);

            if (_dataDefinitionService?.DataObjectRepositoryRenlanix is null)
            {
                return;
            }

            //ESD-DO
            if (this._dataDefinitionService.DeviceIdentType == DeviceIdentType.TIGRON_Safety || this._dataDefinitionService.DeviceIdentType == DeviceIdentType.TIGRON_Safety_AI)
            {
                this.TrippingTorqueEsdDataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6299_TORQUE_SWITCHOFF_ESD));

                //Safety-DO
                this.DigitalInput01SafetyDataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6285_DI01));
                this.DigitalInput02SafetyDataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6286_DI02));
                this.DigitalInput03SafetyDataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6287_DI03));
                this.DigitalInput04SafetyDataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_6288_DI04));
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns false if the repository is missing, or if the value, min or max cannot be
        /// wrapped as a scaled setting. Otherwise it returns whether all four main reads succeeded.
        /// When renlanixService is null, no reads happen and the wrapping uses the values the data
        /// objects already hold.
        /// </summary>
        public async Task<bool> Init(RenlanixService renlanixService, ParameterId parameterIdValue, ParameterId parameterIdValueMin, ParameterId parameterIdValueMax, BaseWindow view)
        {
            this._renlanixService = renlanixService;
            this._view = view;

            if (_dataDefinitionService?.DataObjectRepositoryRenlanix is null)
            {
                return false;
            }

            var dataObjValue = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(parameterIdValue));
            var dataObjValueMin = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(parameterIdValueMin));
            var dataObjValueMax = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(parameterIdValueMax));
            var prm2182TorqueUnit = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_2182_TorqueUnit));

            bool readOk = true;
            if (_renlanixService is not null)
            {
                //Trippingtorque (Nominal-Wert)
                if (dataObjValue is not null)
                {
                    // The &= keeps readOk false once any read fails, but the remaining reads still
                    // run.
                    readOk &= await dataObjValue.ReadValueAsync();
                }

                //Trippingtorque - range(min)
                if (dataObjValueMin is not null)
                {
                    readOk &= await dataObjValueMin.ReadValueAsync();
                }

                //Trippingtorque - range(max)
                if (dataObjValueMax is not null)
                {
                    readOk &= await dataObjValueMax.ReadValueAsync();
                }

                //TorqueUnit
                if (prm2182TorqueUnit is not null)
                {
                    readOk &= await prm2182TorqueUnit.ReadValueAsync();
                }

                //ESD-DO
                if (this.DeviceIdentType == DeviceIdentType.TIGRON_Safety || this.DeviceIdentType == DeviceIdentType.TIGRON_Safety_AI)
                {
                    if (this.TrippingTorqueEsdDataObject is not null)
                    {
                        // The results of the ESD and digital-input reads are discarded, so a
                        // failure here does not affect Init's return value.
                        await this.TrippingTorqueEsdDataObject.ReadValueAsync();
                    }

                    //Safety-DO
                    if (this.DigitalInput01SafetyDataObject is not null)
                    {
                        await this.DigitalInput01SafetyDataObject.ReadValueAsync();
                    }

                    if (this.DigitalInput02SafetyDataObject is not null)
                    {
                        await this.DigitalInput02SafetyDataObject.ReadValueAsync();
                    }

                    if (this.DigitalInput03SafetyDataObject is not null)
                    {
                        await this.DigitalInput03SafetyDataObject.ReadValueAsync();
                    }

                    if (this.DigitalInput04SafetyDataObject is not null)
                    {
                        await this.DigitalInput04SafetyDataObject.ReadValueAsync();
                    }
                }
            }

            // Each early return leaves Value, ValueMin and ValueMax as they were. They are
            // assigned only after all three wraps succeed.
            if (!CreateDataObject(dataObjValue, out var dataObjectSetting))
            {
                return false;
            }

            if (!CreateDataObject(dataObjValueMin, out var dataObjectSettingMin))
            {
                return false;
            }

            if (!CreateDataObject(dataObjValueMax, out var dataObjectSettingMax))
            {
                return false;
            }

            Value = dataObjectSetting;
            ValueMin = dataObjectSettingMin;
            ValueMax = dataObjectSettingMax;
            // A default unit of DeciNewton marks a linear actuator. This must be set before the
            // next line, because GetTorqueUnitType reads IsLinearActuator.
            IsLinearActuator = dataObjectSetting.UnitDefault == UnitTypeBase.DeciNewton;
            // Assigning the unit here can trigger ChangeUnit if it differs from the current unit.
            // That is safe because the three settings are already assigned.
            TorqueUnitType = GetTorqueUnitType(dataObjectSetting.UnitDefault, prm2182TorqueUnit);

            return readOk;
        }

        /// <summary>
        /// Returns (false, false, false) when nothing changed and (false, false, true) when the
        /// user declines a safety warning; in both cases nothing is written. Otherwise it returns
        /// (true, writeOk, false), with the names of any objects that failed to write appended to
        /// errorSb.
        /// </summary>
        public async Task<(bool wasChanged, bool writeOk, bool userCanceled)> WriteChanges(StringBuilder errorSb)
        {
            if (!this.HasChanges)
            {
                return (false, false, false);
            }

            // Safety Check for Trip-DO
            if (this.DeviceIdentType == DeviceIdentType.TIGRON_Safety || this.DeviceIdentType == DeviceIdentType.TIGRON_Safety_AI)
            {
                // Warns when the new value is above the ESD torque and any of the four inputs is
                // set to an open code. For example, a value of 120 against an ESD torque of 100,
                // with DI02 at base value 3, triggers the question. No is the default button, and
                // any answer other than Yes cancels the whole write.
                if (this.MotorDirection == MotorDirection.Open && this.Value.Value > this.TrippingTorqueEsdDataObject.Value.Value &&
                    (this.DigitalInput01SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_OPEN or SAFETY_INPUT_OPEN_WITH_STEPPING || 
                     this.DigitalInput02SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_OPEN or SAFETY_INPUT_OPEN_WITH_STEPPING ||
                     this.DigitalInput03SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_OPEN or SAFETY_INPUT_OPEN_WITH_STEPPING ||
                     this.DigitalInput04SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_OPEN or SAFETY_INPUT_OPEN_WITH_STEPPING))
                {
                    // The $VALUE$ placeholder in the localized text is replaced by the ESD
                    // torque's display value, or by an empty string when that is null.
                    string message = SoftwareTexts.T_TrippingTorqueOpenExceedsTrippingTorqueEsd.Replace("$VALUE$", this.TrippingTorqueEsdDataObject.Value.DisplayValue ?? "");
                    if (MessageBoxEx.ShowQuestion(this._view, message, SoftwareTexts.T_Warning, MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        return (false, false, true);
                    }
                }

                // Mirrors the open check for the closing direction, using the close codes 4 and 5.
                if (this.MotorDirection == MotorDirection.Close && this.Value.Value > this.TrippingTorqueEsdDataObject.Value.Value &&
                    (this.DigitalInput01SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_CLOSE or SAFETY_INPUT_CLOSE_WITH_STEPPING || 
                     this.DigitalInput02SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_CLOSE or SAFETY_INPUT_CLOSE_WITH_STEPPING || 
                     this.DigitalInput03SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_CLOSE or SAFETY_INPUT_CLOSE_WITH_STEPPING ||
                     this.DigitalInput04SafetyDataObject.Value.ValueBase  is SAFETY_INPUT_CLOSE or SAFETY_INPUT_CLOSE_WITH_STEPPING))
                {
                    string message = SoftwareTexts.T_TrippingTorqueCloseExceedsTrippingTorqueEsd.Replace("$VALUE$", this.TrippingTorqueEsdDataObject.Value.DisplayValue ?? "");
                    if (MessageBoxEx.ShowQuestion(this._view, message, SoftwareTexts.T_Warning, MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        return (false, false, true);
                    }
                }
            }

            bool writeOk = true;
            // Writes one setting. On failure, it appends that data object's localized name to
            // errorSb, using the device product type's alternative text type, or the default text
            // type when there is no service.
            async Task<bool> WriteDataObject(DataObjectSettingScaledSeveralUnits uiDataObjectNumeric)
            {
                var writeOk = await uiDataObjectNumeric.Write();
                if (writeOk is false)
                {
                    errorSb.AppendLine(LocalizationService.Instance.GetDataObjectText(uiDataObjectNumeric.ObjectId, TextType.DataObjectName, this._renlanixService?.DeviceProductType.GetAlternativeTextType() ?? default));
                }

                return writeOk;
            }

            // The writes go in the order min, max, value. Each changed setting is still attempted
            // after an earlier failure, because &= only accumulates the result.
            if (this.IsMinEditValueChanged)
            {
                writeOk &= await WriteDataObject(this.ValueMin);
            }

            if (this.IsMaxEditValueChanged)
            {
                writeOk &= await WriteDataObject(this.ValueMax);
            }

            if (this.IsValueChanged)
            {
                writeOk &= await WriteDataObject(this.Value);
            }

            return (true, writeOk, false);
        }

        /// <summary>
        /// Succeeds only when dataObj is non-null and holds a DataObjectValueScaled. The resulting
        /// setting gets one extra unit, foot-pounds, with converters in both directions built from
        /// NM_TO_FTLB_FACTOR.
        /// </summary>
        private bool CreateDataObject(DataObject dataObj, out DataObjectSettingScaledSeveralUnits dataObjectSetting)
        {
            dataObjectSetting = null;
            if (!(dataObj?.ValueAbstract is DataObjectValueScaled dataObjectValueScaledInt32))
            {
                return false;
            }

            var calculators = new System.Collections.Generic.List<UnitCalculator>();
            calculators.Add(new UnitCalculator(UnitTypeBase.Footpound, NModToFtLbf, FtLbfToNmod));

            dataObjectSetting = new DataObjectSettingScaledSeveralUnits(dataObj, calculators);
            return true;

            // Divides by the factor to convert foot-pounds back to newton metres. For example,
            // 73.756 / 0.73756 gives about 100. The double constant is cast to decimal to match
            // the converter signature.
            decimal FtLbfToNmod(decimal arg)
            {
                return arg / (decimal)NM_TO_FTLB_FACTOR;
            }

            decimal NModToFtLbf(decimal arg)
            {
                return arg * (decimal)NM_TO_FTLB_FACTOR;
            }
        }

        /// <summary>
        /// Recalculates all three settings for the new unit. The || chain stops at the first
        /// failing recalculation, so settings earlier in the chain keep their new unit when the
        /// error is shown. TorqueUnitType itself has already been stored by then.
        /// </summary>
        private void ChangeUnit(TorqueUnitType torqueUnitType)
        {
            var bufferValue = this.Value;
            var bufferValueMin = this.ValueMin;
            var bufferValueMax = this.ValueMax;

            if (!this.Value.CalculateValues(this.Map(torqueUnitType)) || !this.ValueMin.CalculateValues(this.Map(torqueUnitType)) || !this.ValueMax.CalculateValues(this.Map(torqueUnitType)))
            {
                MessageBoxEx.ShowError(this._view, $"Unit {torqueUnitType} ist not defined!");
                return;
            }

            // The same instance is assigned back after null because Set raises a change
            // notification only when the reference differs. Passing through null forces bindings
            // to reread the recalculated values; assigning bufferValue directly would raise
            // nothing.
            this.Value = null;
            this.Value = bufferValue;

            this.ValueMin = null;
            this.ValueMin = bufferValueMin;

            this.ValueMax = null;
            this.ValueMax = bufferValueMax;
        }

        /// <summary>
        /// Converts the UI unit choice to the base unit type used by the settings objects; kN
        /// corresponds to DeciNewton. An unlisted enum value throws ArgumentOutOfRangeException.
        /// </summary>
        private UnitTypeBase Map(TorqueUnitType torqueUnitType)
        {
            return torqueUnitType switch
            {
                TorqueUnitType.Invalid => UnitTypeBase.Invalid,
                TorqueUnitType.Nm => UnitTypeBase.NewtonMeter,
                TorqueUnitType.Ftlb => UnitTypeBase.Footpound,
                TorqueUnitType.Percent => UnitTypeBase.Percent,
                TorqueUnitType.kN => UnitTypeBase.DeciNewton,
                _ => throw new ArgumentOutOfRangeException(nameof(torqueUnitType), torqueUnitType, null)
            };
        }

        /// <summary>
        /// Chooses the starting unit from the device's torque unit parameter, falling back to the
        /// value's default unit when the parameter is missing or does not match the actuator kind.
        /// Parameter base values 0 and 2 both give Nm, 1 gives Ftlb, 3 gives kN, and any other
        /// value throws.
        /// </summary>
        private TorqueUnitType GetTorqueUnitType(UnitTypeBase defaultType, DataObjectRenlanix<DataObjectValueEnum> prm2182TorqueUnit)
        {
            // Inverse of Map, applied to the value's default unit. It throws for a base unit that
            // has no torque unit counterpart.
            TorqueUnitType MapDefaultType()
            {
                return defaultType switch
                {
                    UnitTypeBase.Invalid => TorqueUnitType.Invalid,
                    UnitTypeBase.NewtonMeter => TorqueUnitType.Nm,
                    UnitTypeBase.Footpound => TorqueUnitType.Ftlb,
                    UnitTypeBase.Percent => TorqueUnitType.Percent,
                    UnitTypeBase.DeciNewton => TorqueUnitType.kN,
                    _ => throw new ArgumentOutOfRangeException(nameof(defaultType), defaultType, null)
                };
            }

            // When the repository has no torque unit parameter, the default unit alone decides.
            if (prm2182TorqueUnit == null)
            {
                return MapDefaultType();
            }

            TorqueUnitType torqueUnitType = prm2182TorqueUnit.Value.ValueBase switch
            {
                0 => TorqueUnitType.Nm,
                1 => TorqueUnitType.Ftlb,
                2 => TorqueUnitType.Nm,
                3 => TorqueUnitType.kN,
                _ => throw new ArgumentOutOfRangeException(nameof(prm2182TorqueUnit), prm2182TorqueUnit.Value.ValueBase, null)
            };

            // kN is kept only for linear actuators. For example, a linear actuator whose parameter
            // reads 1 (Ftlb) falls back to its default DeciNewton, which gives kN.
            if (IsLinearActuator && torqueUnitType != TorqueUnitType.kN)
            {
                return MapDefaultType();
            }

            // A rotary actuator whose parameter reads 3 (kN) falls back to its default unit
            // instead, for example NewtonMeter, which gives Nm.
            if (!IsLinearActuator && torqueUnitType == TorqueUnitType.kN)
            {
                return MapDefaultType();
            }

            return torqueUnitType;
        }
    }
}
