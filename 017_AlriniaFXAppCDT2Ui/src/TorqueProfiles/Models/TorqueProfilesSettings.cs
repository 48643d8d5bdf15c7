/*
 * Gathers a device's torque-profile settings into one model the UI can edit, read and write. The
 * constructor looks up each setting's data object in the device repository, wraps it, and
 * subscribes to its value or change stream so that edits set IsChanged. Every wrapper and
 * subscription goes into CompositeDisposable, so disposing the model releases them. Read and Write
 * handle the threshold settings first, then the two warning switches and the moving type, one
 * await after another. Only then do they clear IsChanged and ask WPF to requery commands. Check
 * validates the order of the area limits.
 */
#region Using directives

using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using System.Reactive.Disposables.Fluent;
using System.Reactive;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;
using System;
using System.Reactive.Subjects;
using System.Windows.Input;
using Alrinia.Client.Modules.Core.Common.Logic.Base;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models;

public class TorqueProfilesSettings : DisposableNotifyObject
{
    #region Fields

    private readonly RenlanixService _renlanixService;
    /// <summary>
    /// Its DefinitionService.DataObjectRepositoryRenlanix is where TryGetSetting and the enum
    /// settings look up their data objects by id.
    /// </summary>
    private readonly RenlanixDeviceInfoService _renlanixDeviceInfoService;

    #endregion

    #region Properties

    /// <summary>
    /// Holds the area limits and both warning-level lists that the constructor fills. Read, Write
    /// and Reset here call its ReadSettings, WriteSettings and Reset.
    /// </summary>
    public TorqueProfilesThresholdSettings ThresholdSettings { get; } = new TorqueProfilesThresholdSettings();
    


    [Reactive]
    public DataObjectSettingEnum GenerateWarningLevel1 { set; get; }

    [Reactive]
    public DataObjectSettingEnum GenerateWarningLevel2 { set; get; }

    [Reactive]
    public DataObjectSettingEnum MovingType { set; get; }

    /// <summary>
    /// Dirty flag: set to true by the subscriptions made in the constructor and in CreateSetting,
    /// and cleared only at the end of Read and Write.
    /// </summary>
    [Reactive]
    public bool IsChanged { set; get; }
    
    #endregion

    #region Ctors

    public TorqueProfilesSettings(RenlanixService renlanixService, RenlanixDeviceInfoService renlanixDeviceInfoService)
    {
        _renlanixService = renlanixService;
        _renlanixDeviceInfoService = renlanixDeviceInfoService;
        
        // Limits are added in X1..X4 order, which Check relies on. An id the repository lacks adds
        // a null entry, which Check skips: with X3 missing, 10, 30, 80 is still checked in order.
        ThresholdSettings.AreaLimits.Add(CreateSetting(TorqueProfilesObjectId.AREA_LIMIT_X1_ID,"X1"));
        ThresholdSettings.AreaLimits.Add(CreateSetting(TorqueProfilesObjectId.AREA_LIMIT_X2_ID,"X2"));
        ThresholdSettings.AreaLimits.Add(CreateSetting(TorqueProfilesObjectId.AREA_LIMIT_X3_ID,"X3"));
        ThresholdSettings.AreaLimits.Add(CreateSetting(TorqueProfilesObjectId.AREA_LIMIT_X4_ID,"X4"));

        // Each band pairs a percent setting with an Nm setting, and either can be null when its id
        // is not found. Watching the band's CurrentValue marks the model changed, on top of the
        // per-setting subscriptions made in CreateSetting.
        var warnLevel1_0toX1 = new TorqueProfilesThresholdSetting("0 % - X1", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_0toX1_Percent_ID),CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_0toX1_Nm_ID));
        warnLevel1_0toX1.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels1.Add(warnLevel1_0toX1);
        
        var warnLevel1_X1toX2 = new TorqueProfilesThresholdSetting("X1 - X2", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X1toX2_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X1toX2_Nm_ID));
        warnLevel1_X1toX2.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels1.Add(warnLevel1_X1toX2);
        
        var warnLevel1_X2toX3 = new TorqueProfilesThresholdSetting("X2 - X3", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X2toX3_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X2toX3_Nm_ID));
        warnLevel1_X2toX3.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels1.Add(warnLevel1_X2toX3);
        
        var warnLevel1_X3toX4 = new TorqueProfilesThresholdSetting("X3 - X4", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X3toX4_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X3toX4_Nm_ID));
        warnLevel1_X3toX4.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels1.Add(warnLevel1_X3toX4);
        
        var warnLevel1_X4to100 = new TorqueProfilesThresholdSetting("X4 - 100 %", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X4to100_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_1_X4to100_Nm_ID));
        warnLevel1_X4to100.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels1.Add(warnLevel1_X4to100);
        
        
        // Level 2 repeats the five bands of level 1 with its own ids, so both lists carry the same
        // labels in the same order.
        var warnLevel2_0toX1 = new TorqueProfilesThresholdSetting("0 % - X1", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_0toX1_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_0toX1_Nm_ID));
        warnLevel2_0toX1.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels2.Add(warnLevel2_0toX1);
        
        var warnLevel2_X1toX2 = new TorqueProfilesThresholdSetting("X1 - X2", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X1toX2_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X1toX2_Nm_ID));
        warnLevel2_X1toX2.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels2.Add(warnLevel2_X1toX2);
        
        var warnLevel2_X2toX3 = new TorqueProfilesThresholdSetting("X2 - X3", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X2toX3_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X2toX3_Nm_ID));
        warnLevel2_X2toX3.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels2.Add(warnLevel2_X2toX3);
        
        var warnLevel2_X3toX4 = new TorqueProfilesThresholdSetting("X3 - X4", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X3toX4_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X3toX4_Nm_ID));
        warnLevel2_X3toX4.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels2.Add(warnLevel2_X3toX4);
        
        var warnLevel2_X4to100 = new TorqueProfilesThresholdSetting("X4 - 100 %", CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X4to100_Percent_ID), CreateSetting(TorqueProfilesObjectId.WARN_LEVEL_2_X4to100_Nm_ID));
        warnLevel2_X4to100.WhenAnyValue(x => x.CurrentValue)
            .Subscribe(_ =>
            {
                IsChanged = true;
            }).DisposeWith(CompositeDisposable);
        ThresholdSettings.WarnLevels2.Add(warnLevel2_X4to100);
        
        
        // Enum settings take the repository object as returned, with an empty name. There is no
        // TryGetSetting step here as there is for the scaled settings.
        MovingType = new(_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(TorqueProfilesObjectId.MOVING_TYPE_ID.GetObjectId()),string.Empty);
        CompositeDisposable.Add(MovingType);
        // Like the warning switches, the moving type only sets IsChanged; it never clears it.
        MovingType.IsChangedObs
            .Subscribe(x =>
            {
                if (x)
                {
                    IsChanged = true;
                }
            })
            .DisposeWith(CompositeDisposable);

        // The warning switches are watched through their value stream, so every emitted value sets
        // IsChanged. MovingType, by contrast, reacts only when its change stream reports true.
        GenerateWarningLevel1 = new(_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(TorqueProfilesObjectId.WARN_LEVEL_1_GENERATE_WARNING_ID.GetObjectId()),string.Empty);
        CompositeDisposable.Add(GenerateWarningLevel1);
        GenerateWarningLevel1.ValueSettingEnum.ValueObs
            .Subscribe(_ => IsChanged=true)
            .DisposeWith(CompositeDisposable);
        
        GenerateWarningLevel2 = new(_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(TorqueProfilesObjectId.WARN_LEVEL_2_GENERATE_WARNING_ID.GetObjectId()),string.Empty);
        CompositeDisposable.Add(GenerateWarningLevel2);
        GenerateWarningLevel2.ValueSettingEnum.ValueObs
            .Subscribe(_ => IsChanged = true)
            .DisposeWith(CompositeDisposable);
    }

    #endregion

    #region Methods

    public bool Check()
    {
        // Valid only when the limits among X1..X4 that exist, in list order, already ascend by scaled value
        // and no two are equal. Example: 10, 30, 50, 80 passes; 10, 50, 30, 80 fails the order
        // test; 10, 30, 30, 80 fails the distinct test. An equal pair can pass the ordered
        // comparison, so the distinct count is what rejects it.
        var areaLimits = ThresholdSettings.AreaLimits.Where(x => x != null).ToList();
        if (!areaLimits.OrderBy(x => x.ValueSettingScaled.Value)
                .SequenceEqual(areaLimits) ||
            areaLimits.DistinctBy(x => x.ValueSettingScaled.Value).Count() != areaLimits.Count)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Awaits each part in turn. If one throws, the remaining reads are skipped and IsChanged keeps
    /// its value.
    /// </summary>
    public async Task Read()
    {
        await ThresholdSettings.ReadSettings();
        await GenerateWarningLevel1.Read();
        await GenerateWarningLevel2.Read();
        await MovingType.Read();
        // Cleared after the last await, so any value notifications raised while the reads update
        // the settings do not leave the model marked as changed.
        IsChanged = false;
        // Makes WPF re-evaluate command CanExecute checks, so bound commands see the new IsChanged
        // state without waiting for user input.
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Writes in the same order as Read. Nothing here calls Check, so validating before a write is
    /// left to the caller.
    /// </summary>
    public async Task Write()
    {
        await ThresholdSettings.WriteSettings();
        await GenerateWarningLevel1.Write();
        await GenerateWarningLevel2.Write();
        await MovingType.Write();
        IsChanged = false;
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Resets every part but leaves IsChanged as it is. The reset values can still set it through
    /// the value subscriptions.
    /// </summary>
    public void Reset()
    {
        ThresholdSettings.Reset();
        GenerateWarningLevel1.ResetValue();
        GenerateWarningLevel2.ResetValue();
        MovingType.ResetValue();
    }

    /// <summary>
    /// Returns null when the repository has no object for the id, so the lists and threshold bands
    /// must tolerate null entries. Otherwise it wraps the object, ties the wrapper's lifetime to
    /// this model, and makes each value the wrapper emits set IsChanged.
    /// </summary>
    private DataObjectSettingScaled CreateSetting(TorqueProfilesObjectId objectId, string name = "")
    {
        if (!TryGetSetting(objectId, out var setting))
        {
            return null;
        }

        var dataObjectSettingScaled = new DataObjectSettingScaled(setting, name);
        CompositeDisposable.Add(dataObjectSettingScaled);
        dataObjectSettingScaled.ValueSettingScaled.ValueObs.Subscribe(_ => IsChanged = true)
            .DisposeWith(
            CompositeDisposable);
        return dataObjectSettingScaled;
    }

    /// <summary>
    /// Looks up the scaled data object by the id's object id. The result is false exactly when the
    /// repository returns null.
    /// </summary>
    private bool TryGetSetting(TorqueProfilesObjectId objectId, out DataObjectRenlanix<DataObjectValueScaled> setting)
    {
        setting = null;
        setting = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(objectId.GetObjectId());
        return setting != null;
    }
    #endregion
}
