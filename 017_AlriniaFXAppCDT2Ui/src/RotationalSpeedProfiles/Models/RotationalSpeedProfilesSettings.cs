/*
 * Loads the rotational speed profile parameters from the Renlanix data definition service, tracks
 * whether the user has changed them, and writes them back. The constructor creates one settings
 * container per motor direction and then runs Init. Init first chooses an input type (percent,
 * speed or operating time) from the menu data objects that exist. It then wraps the shared
 * settings, builds the end-position and setpoint reductions and nine support points per direction
 * from that type's object IDs, and lets each direction finish its limits. Any failure there is
 * logged and leaves IsValid false instead of throwing. WriteSettings and Dispose then walk the
 * same objects in a fixed order.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using GalaSoft.MvvmLight;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models
{
    /// <summary>
    /// View-model base from MvvmLight; it owns every setting wrapper it creates, so Dispose must
    /// release all of them, including those held inside SpeedReductions.
    /// </summary>
    public class RotationalSpeedProfilesSettings : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Source for the repository and menu lookups in Init; kept so the private builders can
        /// fetch data objects after construction.
        /// </summary>
        private readonly DataDefinitionServiceRenlanix _dataDefinitionServiceRenlanix;

        /// <summary>
        /// After a successful Init it holds exactly two entries, end-position first and setpoint
        /// second, both added by whichever InitProperties* branch ran.
        /// </summary>
        public ObservableCollection<ActivatableValuePair>
            SpeedReductions { get; } = new ObservableCollection<ActivatableValuePair>();

        /// <summary>
        /// Set only in speed mode from the parsed nominal speed text; in the other modes it stays
        /// 0.
        /// </summary>
        public decimal NominalSpeedInRpm { get; private set; }

        /// <summary>
        /// Filled with support points whose IDs carry "Open"; the instance is constructed with
        /// MotorDirection.Close.
        /// </summary>
        public DirectionSettings SettingsCloseToOpen { get; }
        /// <summary>
        /// Filled with support points whose IDs carry "Close"; the instance is constructed with
        /// MotorDirection.Open.
        /// </summary>
        public DirectionSettings SettingsOpenToClose { get; }

        /// <summary>
        /// The same instance is also placed in SpeedReductions, so it is written and disposed
        /// through that collection rather than on its own.
        /// </summary>
        public ActivatableValuePair EndPosSpeedReduction { get; set; }
        public ActivatableValuePair SetPointSpeedReduction { get; set; }

        public DataObjectSettingEnum Mode { get; set; }

        public DataObjectSettingScaled TimeForSpeedIncrease { get; set; }
        public DataObjectSettingScaled TimeForSpeedDecrease { get; set; }

        public DataObjectSettingEnum BypassSpeedProfile { get; set; }

        /// <summary>
        /// Despite the name, speed mode also stores the nominal speed wrapper here; percent mode
        /// leaves it null, which Dispose tolerates.
        /// </summary>
        public DataObjectSettingEnum NominalOperatingTime { get; private set; }
        /// <summary>
        /// Decided once in Init by SetRotationalInputType; it selects which InitProperties* branch
        /// builds the reductions and support points.
        /// </summary>
        public RotationalInputType RotationalInputType { get; private set; }

        /// <summary>
        /// Only operating-time mode sets this. It is passed by value to each rotary support point,
        /// and the reduction converters read it whenever they run.
        /// </summary>
        private decimal _nominalOperatingTimeInSec;

        /// <summary>
        /// True when any shared setting, any reduction pair or either direction reports a change.
        /// The ?. chain yields a nullable bool, so the comparison with true turns a missing wrapper
        /// (for example after a failed Init) into false instead of a null result.
        /// </summary>
        public bool SettingsChanged => 
            Mode?.IsChangedObs?.GetSubject(nameof(SettingsChanged)).Value == true ||
            TimeForSpeedIncrease?.IsChangedObs?.GetSubject(nameof(SettingsChanged)).Value == true ||
            TimeForSpeedDecrease?.IsChangedObs?.GetSubject(nameof(SettingsChanged)).Value == true ||
            BypassSpeedProfile?.IsChangedObs?.GetSubject(nameof(SettingsChanged)).Value == true ||

            SpeedReductions.Any(x => x.AnyValueManuallyChanged ) ||

            SettingsCloseToOpen.SettingsChanged ||
            SettingsOpenToClose.SettingsChanged;

        /// <summary>
        /// Written only by Init: true once every step finished, false when any step threw.
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// The direction containers are created before Init because the InitProperties* branches
        /// add support points to them and then ask them to check their limits.
        /// </summary>
        public RotationalSpeedProfilesSettings(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix)
        {
            _dataDefinitionServiceRenlanix = dataDefinitionServiceRenlanix;

            SettingsCloseToOpen = new DirectionSettings(dataDefinitionServiceRenlanix, MotorDirection.Close);
            SettingsOpenToClose = new DirectionSettings(dataDefinitionServiceRenlanix, MotorDirection.Open);

            // Init catches its own exceptions, so construction always succeeds; callers must read
            // IsValid to know whether the object is usable.
            Init();
        }

        /// <summary>
        /// Every call uses ?. or iterates the collection, so a partly built instance (Init aborted
        /// midway, or percent mode with no NominalOperatingTime) can still be disposed without a
        /// null reference.
        /// </summary>
        public void Dispose()
        {
            SettingsCloseToOpen?.Dispose();
            SettingsOpenToClose?.Dispose();
            Mode?.Dispose();
            TimeForSpeedIncrease?.Dispose();
            TimeForSpeedDecrease?.Dispose();
            BypassSpeedProfile?.Dispose();
            // ForEach here comes from MoreLinq and runs eagerly; it disposes EndPosSpeedReduction
            // and SetPointSpeedReduction, which are not disposed separately.
            SpeedReductions.ForEach(x => x.Dispose());
            NominalOperatingTime?.Dispose();
        }

        /// <summary>
        /// Writes run one after another in a fixed order: shared settings, then each reduction,
        /// then the close-to-open direction and the open-to-close direction. If one write throws,
        /// the later ones are not attempted. Unlike Dispose there are no null checks, so calling
        /// this after Init failed before creating Mode or the other wrappers throws a
        /// NullReferenceException.
        /// </summary>
        public async Task WriteSettings()
        {
            await Mode.Write();
            await TimeForSpeedIncrease.Write();
            await TimeForSpeedDecrease.Write();
            await BypassSpeedProfile.Write();

            // Each pair writes its own active flag, region and value through WriteValues, in
            // collection order (end position before setpoint).
            foreach (var speedReduction in SpeedReductions)
            {
                await speedReduction.WriteValues();
            }

            // The direction containers go last, after the reductions, in the same order they were
            // created.
            await SettingsCloseToOpen.WriteSettings();
            await SettingsOpenToClose.WriteSettings();
        }

        /// <summary>
        /// Steps depend on each other. The input type must be known before the branch runs, and the
        /// support points must exist before SetMinMaxValuesAndCheck is called. Everything is in one
        /// try block, so the first failure skips the remaining steps. Anything already assigned
        /// stays in place: a throw inside a branch after one reduction was added leaves
        /// SpeedReductions with one entry.
        /// </summary>
        private void Init()
        {
            try
            {
                // Throws when none of the three marker objects is present, which lands in the
                // catch below with IsValid false.
                RotationalInputType = SetRotationalInputType();

                // These four wrappers exist in every input type, so they are created before the
                // type-specific branch.
                Mode = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(RotationalSpeedProfilesObjId.Mode.GetObjectId()));
                TimeForSpeedIncrease = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(RotationalSpeedProfilesObjId.TimeForSpeedIncrease.GetObjectId()));
                TimeForSpeedDecrease = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(RotationalSpeedProfilesObjId.TimeForSpeedDecrease.GetObjectId()));
                BypassSpeedProfile = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(RotationalSpeedProfilesObjId.Bypass.GetObjectId()));

                // SetRotationalInputType only returns the three handled values, so the final else
                // can only be reached if that method changes.
                if(RotationalInputType == RotationalInputType.Speed)
                    InitPropertiesSpeed();
                else if(RotationalInputType == RotationalInputType.OperatingTime)
                    InitPropertiesOperatingTime();
                else if (RotationalInputType == RotationalInputType.Percent)
                    InitPropertiesPercent();
                else
                    throw new Exception("RotationalInputType not valid");

                // Called only after all nine support points per direction have been added, so each
                // direction can derive its limits from the complete set.
                SettingsCloseToOpen.SetMinMaxValuesAndCheck();
                SettingsOpenToClose.SetMinMaxValuesAndCheck();

                // Reached only when every preceding step completed without an exception.
                IsValid = true;
            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown; SettingsChanged and Dispose still work on
                // the partial state, but WriteSettings may not.
                IsValid = false;
                Log.Error(e);
            }
        }

        /// <summary>
        /// Detects the input type by whether the first opening support point exists in its percent,
        /// speed or operating-time variant among the menu data objects. Checks are ordered, so if
        /// several variants exist, percent wins over speed, and speed wins over operating time. The
        /// menu list is fetched again for each check, up to three times.
        /// </summary>
        private RotationalInputType SetRotationalInputType()
        {
            if (_dataDefinitionServiceRenlanix.MenuRepositoryRenlanix.GetAllMenuDataObjects(true).Any( 
                    x => x.ID == RotationalSpeedProfilesObjId.SP1_Open_Percent.GetObjectId()))
            {
                return RotationalInputType.Percent;
            }

            if (_dataDefinitionServiceRenlanix.MenuRepositoryRenlanix.GetAllMenuDataObjects(true).Any(
                    x => x.ID == RotationalSpeedProfilesObjId.SP1_Open_Speed.GetObjectId()))
            {
                return RotationalInputType.Speed;
            }

            if (_dataDefinitionServiceRenlanix.MenuRepositoryRenlanix.GetAllMenuDataObjects(true).Any(
                    x => x.ID == RotationalSpeedProfilesObjId.SP1_Open_OperatingTime.GetObjectId()))
            {
                return RotationalInputType.OperatingTime;
            }

            // No variant of the first opening support point was found; Init turns this into
            // IsValid false.
            throw new Exception("No valid RotationalInputType");
        }

        /// <summary>
        /// Percent mode needs no nominal value: reductions and support points use plain scaled
        /// settings without unit conversion.
        /// </summary>
        private void InitPropertiesPercent()
        {
            // The unit argument is passed through to the builder, but its wrappers are plain
            // scaled settings that get no unit.
            EndPosSpeedReduction = CreateSpeedReductionMultiturn(RotationalSpeedProfilesObjId.ReductionEndPosActive, 
                RotationalSpeedProfilesObjId.ReductionEndPosRegion, 
                RotationalSpeedProfilesObjId.ReductionEndPosPercent, 
                UnitTypeBase.Percent,
                SoftwareTexts.T_RotationalSpeedProfiles_EndPosition);

            SetPointSpeedReduction = CreateSpeedReductionMultiturn(RotationalSpeedProfilesObjId.ReductionSetpointActive, 
                RotationalSpeedProfilesObjId.ReductionSetpointRegion,
                RotationalSpeedProfilesObjId.ReductionSetpointPercent, 
                UnitTypeBase.Percent,
                SoftwareTexts.T_EventLogViewerNeu_SetpointPosition_4269);

            // Order matters for writing: end position is written before setpoint in WriteSettings.
            SpeedReductions.Add(EndPosSpeedReduction);
            SpeedReductions.Add(SetPointSpeedReduction);

            // Nine "Open" support points, indices 1 to 9, each made from an active flag, a
            // position and a percent value, go into SettingsCloseToOpen.
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP1_Open_Active, 
                RotationalSpeedProfilesObjId.SP1_Open_Position,
                RotationalSpeedProfilesObjId.SP1_Open_Percent, 1);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP2_Open_Active,
                RotationalSpeedProfilesObjId.SP2_Open_Position,
                RotationalSpeedProfilesObjId.SP2_Open_Percent, 2);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP3_Open_Active,
                RotationalSpeedProfilesObjId.SP3_Open_Position,
                RotationalSpeedProfilesObjId.SP3_Open_Percent, 3);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP4_Open_Active,
                RotationalSpeedProfilesObjId.SP4_Open_Position,
                RotationalSpeedProfilesObjId.SP4_Open_Percent, 4);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP5_Open_Active,
                RotationalSpeedProfilesObjId.SP5_Open_Position,
                RotationalSpeedProfilesObjId.SP5_Open_Percent, 5);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP6_Open_Active,
                RotationalSpeedProfilesObjId.SP6_Open_Position,
                RotationalSpeedProfilesObjId.SP6_Open_Percent, 6);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP7_Open_Active,
                RotationalSpeedProfilesObjId.SP7_Open_Position,
                RotationalSpeedProfilesObjId.SP7_Open_Percent, 7);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP8_Open_Active,
                RotationalSpeedProfilesObjId.SP8_Open_Position,
                RotationalSpeedProfilesObjId.SP8_Open_Percent, 8);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP9_Open_Active,
                RotationalSpeedProfilesObjId.SP9_Open_Position,
                RotationalSpeedProfilesObjId.SP9_Open_Percent, 9);

            // The nine "Close" support points, again indices 1 to 9, go into SettingsOpenToClose.
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP1_Close_Active,
                RotationalSpeedProfilesObjId.SP1_Close_Position,
                RotationalSpeedProfilesObjId.SP1_Close_Percent, 1);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP2_Close_Active,
                RotationalSpeedProfilesObjId.SP2_Close_Position,
                RotationalSpeedProfilesObjId.SP2_Close_Percent, 2);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP3_Close_Active,
                RotationalSpeedProfilesObjId.SP3_Close_Position,
                RotationalSpeedProfilesObjId.SP3_Close_Percent, 3);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP4_Close_Active,
                RotationalSpeedProfilesObjId.SP4_Close_Position,
                RotationalSpeedProfilesObjId.SP4_Close_Percent, 4);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP5_Close_Active,
                RotationalSpeedProfilesObjId.SP5_Close_Position,
                RotationalSpeedProfilesObjId.SP5_Close_Percent, 5);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP6_Close_Active,
                RotationalSpeedProfilesObjId.SP6_Close_Position,
                RotationalSpeedProfilesObjId.SP6_Close_Percent, 6);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP7_Close_Active,
                RotationalSpeedProfilesObjId.SP7_Close_Position,
                RotationalSpeedProfilesObjId.SP7_Close_Percent, 7);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP8_Close_Active,
                RotationalSpeedProfilesObjId.SP8_Close_Position,
                RotationalSpeedProfilesObjId.SP8_Close_Percent, 8);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP9_Close_Active,
                RotationalSpeedProfilesObjId.SP9_Close_Position,
                RotationalSpeedProfilesObjId.SP9_Close_Percent, 9);
        }

        /// <summary>
        /// Operating-time mode converts each stored operating time to a percent of the nominal
        /// operating time, so the nominal value must be parsed before any reduction or support
        /// point is built.
        /// </summary>
        private void InitPropertiesOperatingTime()
        {
            // The nominal operating time is an enumerated setting whose selected list item's name
            // carries the number of seconds.
            NominalOperatingTime = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(RotationalSpeedProfilesObjId.NominalOperatingTime.GetObjectId()));
            // Fixed at this point: the rotary support points below receive this value as an
            // argument, so a later change to the field does not reach them.
            _nominalOperatingTimeInSec = GetDecimalFromStringWithUnit(NominalOperatingTime.ValueSettingEnum.SelectedValue.ValueListItem.Name);

            // Built with the rotary builder so the stored operating time is shown and edited as a
            // percent via ConvertOperatingTimeToPercent.
            EndPosSpeedReduction = CreateSpeedReductionRotary(RotationalSpeedProfilesObjId.ReductionEndPosActive, 
                RotationalSpeedProfilesObjId.ReductionEndPosRegion, 
                RotationalSpeedProfilesObjId.ReductionEndPosOperatingTime, 
                UnitTypeBase.Percent,
                SoftwareTexts.T_RotationalSpeedProfiles_EndPosition);

            SetPointSpeedReduction = CreateSpeedReductionRotary(RotationalSpeedProfilesObjId.ReductionSetpointActive, 
                RotationalSpeedProfilesObjId.ReductionSetpointRegion,
                RotationalSpeedProfilesObjId.ReductionSetpointOperatingTime, 
                UnitTypeBase.Percent,
                SoftwareTexts.T_EventLogViewerNeu_SetpointPosition_4269);

            SpeedReductions.Add(EndPosSpeedReduction);
            SpeedReductions.Add(SetPointSpeedReduction);

            // Each "Open" support point gets the percent unit and the nominal operating time so it
            // can convert the same way as the reductions.
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP1_Open_Active,
                RotationalSpeedProfilesObjId.SP1_Open_Position,
                RotationalSpeedProfilesObjId.SP1_Open_OperatingTime,
                UnitTypeBase.Percent, 1, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP2_Open_Active,
                RotationalSpeedProfilesObjId.SP2_Open_Position,
                RotationalSpeedProfilesObjId.SP2_Open_OperatingTime,
                UnitTypeBase.Percent, 2, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP3_Open_Active,
                RotationalSpeedProfilesObjId.SP3_Open_Position,
                RotationalSpeedProfilesObjId.SP3_Open_OperatingTime,
                UnitTypeBase.Percent, 3, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP4_Open_Active,
                RotationalSpeedProfilesObjId.SP4_Open_Position,
                RotationalSpeedProfilesObjId.SP4_Open_OperatingTime,
                UnitTypeBase.Percent, 4, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP5_Open_Active,
                RotationalSpeedProfilesObjId.SP5_Open_Position,
                RotationalSpeedProfilesObjId.SP5_Open_OperatingTime,
                UnitTypeBase.Percent, 5, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP6_Open_Active,
                RotationalSpeedProfilesObjId.SP6_Open_Position,
                RotationalSpeedProfilesObjId.SP6_Open_OperatingTime,
                UnitTypeBase.Percent, 6, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP7_Open_Active,
                RotationalSpeedProfilesObjId.SP7_Open_Position,
                RotationalSpeedProfilesObjId.SP7_Open_OperatingTime,
                UnitTypeBase.Percent, 7, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP8_Open_Active,
                RotationalSpeedProfilesObjId.SP8_Open_Position,
                RotationalSpeedProfilesObjId.SP8_Open_OperatingTime,
                UnitTypeBase.Percent, 8, _nominalOperatingTimeInSec);
            SettingsCloseToOpen.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP9_Open_Active,
                RotationalSpeedProfilesObjId.SP9_Open_Position,
                RotationalSpeedProfilesObjId.SP9_Open_OperatingTime,
                UnitTypeBase.Percent, 9, _nominalOperatingTimeInSec);

            // The "Close" set mirrors the "Open" set and goes into SettingsOpenToClose.
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP1_Close_Active,
                RotationalSpeedProfilesObjId.SP1_Close_Position,
                RotationalSpeedProfilesObjId.SP1_Close_OperatingTime,
                UnitTypeBase.Percent, 1, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP2_Close_Active,
                RotationalSpeedProfilesObjId.SP2_Close_Position,
                RotationalSpeedProfilesObjId.SP2_Close_OperatingTime,
                UnitTypeBase.Percent, 2, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP3_Close_Active,
                RotationalSpeedProfilesObjId.SP3_Close_Position,
                RotationalSpeedProfilesObjId.SP3_Close_OperatingTime,
                UnitTypeBase.Percent, 3, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP4_Close_Active,
                RotationalSpeedProfilesObjId.SP4_Close_Position,
                RotationalSpeedProfilesObjId.SP4_Close_OperatingTime,
                UnitTypeBase.Percent, 4, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP5_Close_Active,
                RotationalSpeedProfilesObjId.SP5_Close_Position,
                RotationalSpeedProfilesObjId.SP5_Close_OperatingTime,
                UnitTypeBase.Percent, 5, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP6_Close_Active,
                RotationalSpeedProfilesObjId.SP6_Close_Position,
                RotationalSpeedProfilesObjId.SP6_Close_OperatingTime,
                UnitTypeBase.Percent, 6, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP7_Close_Active,
                RotationalSpeedProfilesObjId.SP7_Close_Position,
                RotationalSpeedProfilesObjId.SP7_Close_OperatingTime,
                UnitTypeBase.Percent, 7, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP8_Close_Active,
                RotationalSpeedProfilesObjId.SP8_Close_Position,
                RotationalSpeedProfilesObjId.SP8_Close_OperatingTime,
                UnitTypeBase.Percent, 8, _nominalOperatingTimeInSec);
            SettingsOpenToClose.AddSettingSupportPointRotary(RotationalSpeedProfilesObjId.SP9_Close_Active,
                RotationalSpeedProfilesObjId.SP9_Close_Position,
                RotationalSpeedProfilesObjId.SP9_Close_OperatingTime,
                UnitTypeBase.Percent, 9, _nominalOperatingTimeInSec);
        }

        /// <summary>
        /// Returns 100 · nominal / x. With nominal 60 and x 30 the ratio is 0.5 and the result 200;
        /// with x 120 the ratio is 2 and the result 50. The mapping is its own inverse: 200 maps
        /// back to 100 · 60 / 200 = 30. A null x gives a null ratio and a null result. An x of 0 or
        /// a nominal of 0 makes a decimal division by zero and throws DivideByZeroException.
        /// </summary>
        public static decimal? ConvertOperatingTimeToPercent(decimal? x, decimal nominalOperatingTime)
        {
            const int percentageFactor = 100;
            // Decimal division with a nullable left side lifts to decimal?, so null passes through
            // instead of throwing.
            decimal? ratio = x / nominalOperatingTime;
            // Dividing by the ratio rather than multiplying means a shorter time than nominal
            // gives more than 100 and a longer time gives less.
            return percentageFactor / ratio;
        }

        /// <summary>
        /// Speed mode stores the nominal speed in the NominalOperatingTime property so Dispose
        /// releases it; the reductions and support points are plain scaled settings without
        /// conversion.
        /// </summary>
        private void InitPropertiesSpeed()
        {
            NominalOperatingTime = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(RotationalSpeedProfilesObjId.NominalSpeed.GetObjectId()));
            // Parsed the same way as the nominal operating time: the first run of digits in the
            // German text of the selected item.
            NominalSpeedInRpm = GetDecimalFromStringWithUnit(NominalOperatingTime.ValueSettingEnum.SelectedValue.ValueListItem.Name);

            // Speed mode labels its reductions in rounds per minute, though that unit is not
            // applied to the wrappers the builder creates.
            EndPosSpeedReduction = CreateSpeedReductionMultiturn(RotationalSpeedProfilesObjId.ReductionEndPosActive,
                RotationalSpeedProfilesObjId.ReductionEndPosRegion,
                RotationalSpeedProfilesObjId.ReductionEndPosSpeed,
                UnitTypeBase.RoundsPerMinute,
                SoftwareTexts.T_RotationalSpeedProfiles_EndPosition);

            SetPointSpeedReduction = CreateSpeedReductionMultiturn(RotationalSpeedProfilesObjId.ReductionSetpointActive,
                RotationalSpeedProfilesObjId.ReductionSetpointRegion,
                RotationalSpeedProfilesObjId.ReductionSetpointSpeed,
                UnitTypeBase.RoundsPerMinute,
                SoftwareTexts.T_EventLogViewerNeu_SetpointPosition_4269);

            SpeedReductions.Add(EndPosSpeedReduction);
            SpeedReductions.Add(SetPointSpeedReduction);

            // Nine "Open" support points with speed values, indices 1 to 9, go into
            // SettingsCloseToOpen.
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP1_Open_Active,
                RotationalSpeedProfilesObjId.SP1_Open_Position,
                RotationalSpeedProfilesObjId.SP1_Open_Speed, 1);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP2_Open_Active,
                RotationalSpeedProfilesObjId.SP2_Open_Position,
                RotationalSpeedProfilesObjId.SP2_Open_Speed, 2);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP3_Open_Active,
                RotationalSpeedProfilesObjId.SP3_Open_Position,
                RotationalSpeedProfilesObjId.SP3_Open_Speed, 3);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP4_Open_Active,
                RotationalSpeedProfilesObjId.SP4_Open_Position,
                RotationalSpeedProfilesObjId.SP4_Open_Speed, 4);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP5_Open_Active,
                RotationalSpeedProfilesObjId.SP5_Open_Position,
                RotationalSpeedProfilesObjId.SP5_Open_Speed, 5);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP6_Open_Active,
                RotationalSpeedProfilesObjId.SP6_Open_Position,
                RotationalSpeedProfilesObjId.SP6_Open_Speed, 6);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP7_Open_Active,
                RotationalSpeedProfilesObjId.SP7_Open_Position,
                RotationalSpeedProfilesObjId.SP7_Open_Speed, 7);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP8_Open_Active,
                RotationalSpeedProfilesObjId.SP8_Open_Position,
                RotationalSpeedProfilesObjId.SP8_Open_Speed, 8);
            SettingsCloseToOpen.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP9_Open_Active,
                RotationalSpeedProfilesObjId.SP9_Open_Position,
                RotationalSpeedProfilesObjId.SP9_Open_Speed, 9);

            // The matching nine "Close" speed support points go into SettingsOpenToClose.
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP1_Close_Active,
                RotationalSpeedProfilesObjId.SP1_Close_Position,
                RotationalSpeedProfilesObjId.SP1_Close_Speed, 1);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP2_Close_Active,
                RotationalSpeedProfilesObjId.SP2_Close_Position,
                RotationalSpeedProfilesObjId.SP2_Close_Speed, 2);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP3_Close_Active,
                RotationalSpeedProfilesObjId.SP3_Close_Position,
                RotationalSpeedProfilesObjId.SP3_Close_Speed, 3);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP4_Close_Active,
                RotationalSpeedProfilesObjId.SP4_Close_Position,
                RotationalSpeedProfilesObjId.SP4_Close_Speed, 4);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP5_Close_Active,
                RotationalSpeedProfilesObjId.SP5_Close_Position,
                RotationalSpeedProfilesObjId.SP5_Close_Speed, 5);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP6_Close_Active,
                RotationalSpeedProfilesObjId.SP6_Close_Position,
                RotationalSpeedProfilesObjId.SP6_Close_Speed, 6);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP7_Close_Active,
                RotationalSpeedProfilesObjId.SP7_Close_Position,
                RotationalSpeedProfilesObjId.SP7_Close_Speed, 7);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP8_Close_Active,
                RotationalSpeedProfilesObjId.SP8_Close_Position,
                RotationalSpeedProfilesObjId.SP8_Close_Speed, 8);
            SettingsOpenToClose.AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId.SP9_Close_Active,
                RotationalSpeedProfilesObjId.SP9_Close_Position,
                RotationalSpeedProfilesObjId.SP9_Close_Speed, 9);
        }

        /// <summary>
        /// Fetches the three data objects by ID and wraps them without conversion; a missing or
        /// unsuitable object makes the repository or a wrapper constructor throw, which Init
        /// catches.
        /// </summary>
        private ActivatableValuePair CreateSpeedReductionMultiturn(RotationalSpeedProfilesObjId activeId,
            RotationalSpeedProfilesObjId regionId,
            RotationalSpeedProfilesObjId valueId,
            UnitTypeBase unit,
            string name)
        {
            var active = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(activeId.GetObjectId()));
            var region = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(regionId.GetObjectId()));
            var value = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(valueId.GetObjectId()));

            // The display name is a localized text key chosen by the caller, so the end-position
            // and setpoint pairs only differ by IDs and label.
            return new ActivatableValuePair(active, region, value, name);
        }

        /// <summary>
        /// Same as the multiturn builder, except the value is wrapped with a unit conversion. Both
        /// conversion delegates apply ConvertOperatingTimeToPercent; because it is its own inverse,
        /// the same mapping turns seconds into percent and percent back into seconds.
        /// </summary>
        private ActivatableValuePair CreateSpeedReductionRotary(RotationalSpeedProfilesObjId activeId,
            RotationalSpeedProfilesObjId regionId,
            RotationalSpeedProfilesObjId valueId,
            UnitTypeBase unit,
            string name)
        {
            var active = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(activeId.GetObjectId()));
            var region = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(regionId.GetObjectId()));
            // The lambdas read _nominalOperatingTimeInSec each time they run rather than copying
            // it here, so they use whatever value the field holds at that moment.
            var value = DataObjectSettingScaledConvertedUnit.Create(_dataDefinitionServiceRenlanix,
                valueId.GetObjectId(),
                unit,
                arg => ConvertOperatingTimeToPercent(arg, _nominalOperatingTimeInSec),
                arg => ConvertOperatingTimeToPercent(arg, _nominalOperatingTimeInSec),
                0.1m);

            return new ActivatableValuePair(active, region, value, name);
        }

        /// <summary>
        /// Despite the parameter name, callers pass the name of the selected list item. That name
        /// is looked up as localized text and the first number is taken from it.
        /// </summary>
        private decimal GetDecimalFromStringWithUnit(string objectId)
        {
            // A fixed German culture keeps the lookup independent of the user's UI language, so
            // the same text and digits are parsed on every system.
            var text = LocalizationService.Instance.GetDataObjectSoftwareText(objectId, AlternativeTextType.None, new CultureInfo("de"));
            // Only the first run of digits is used: "45 rpm" gives 45, and "1.5" gives 1 because
            // the separator ends the match. Text without digits gives an empty match,
            // decimal.Parse throws FormatException, and Init records IsValid false.
            return decimal.Parse(Regex.Match(text, "\\d+").Value);
        }
    }
}
