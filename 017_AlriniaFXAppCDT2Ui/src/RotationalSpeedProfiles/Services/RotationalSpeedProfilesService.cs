/*
 * Decides whether the rotational speed profiles feature can be used and creates its settings model
 * on demand. The constructor looks up four device values by object id. The activated and unlocked
 * flags together mark the feature as supported and, through subscriptions, keep
 * CanUserEnterProfiles true only while both are set. The emergency-behaviour value is mirrored
 * into IsEmergencyBehaviourEnabled, and the actuator type drives IsMultiturnActuator, which in
 * turn replaces Title. CreateSettings requires support, and DisposeSettings drops the model.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;
using MoreLinq;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;

public class RotationalSpeedProfilesService : DisposableNotifyObject
{
    /// <summary>
    /// Set only in the constructor, when both the activated and unlocked values were found.
    /// </summary>
    private readonly bool _featureSupported;
    /// <summary>
    /// These stay null when the object id is not found in the repository.
    /// </summary>
    private readonly DataObjectValueEnum? _activatedDataObjectSetting;
    private readonly DataObjectValueEnum? _unlockedDataObjectSetting;
    private readonly DataObjectValueEnum? _actuatorType;
    private bool _canUserEnterProfiles;
    private bool _isEmergencyBehaviourEnabled;
    private bool _isMultiturnActuator;

    public event EventHandler? CanUserEnterProfilesChanged;

    public RenlanixService RenlanixService { get; }

    public DataDefinitionServiceRenlanix? DataDefinitionServiceRenlanix { get; }

    public RotationalSpeedProfilesSettings? Settings { get; private set; }

    public bool CanUserEnterProfiles
    {
        get => _canUserEnterProfiles;
        set
        {
            // The event fires only when the stored value actually changes.
            if (RaiseAndSetIfChanged(ref _canUserEnterProfiles, value))
            {
                CanUserEnterProfilesChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public bool IsEmergencyBehaviourEnabled
    {
        get => _isEmergencyBehaviourEnabled;
        set => RaiseAndSetIfChanged(ref _isEmergencyBehaviourEnabled, value);
    }

    public bool IsMultiturnActuator
    {
        get => _isMultiturnActuator;
        set
        {
            RaiseAndSetIfChanged(ref _isMultiturnActuator, value);
            // This runs on every assignment, even an unchanged one, so Title is rebuilt each time.
            SetTitle(value);
        }
    }

    /// <summary>
    /// Gets or sets a value indicating the Title.
    /// </summary>
    [Reactive]
    public TranslatableString? Title { get; set; }

    public RotationalSpeedProfilesService(RenlanixService renlanixService, DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix)
    {
        RenlanixService = renlanixService;
        DataDefinitionServiceRenlanix = dataDefinitionServiceRenlanix;
        // With no service every field keeps its default, so CreateSettings throws and
        // CanUserEnterProfiles stays false.
        if (dataDefinitionServiceRenlanix == null)
        {
            Log.Warning("renlanixDataDefinitionService is NULL");
            return;
        }

        if (dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(RotationalSpeedProfilesObjId.FeatureActivatedId.GetObjectId(), out var activateDataObj))
        {
            // The cast throws if the found object's value is not a DataObjectValueEnum.
            _activatedDataObjectSetting = (DataObjectValueEnum)activateDataObj.ValueAbstract;
        }

        if (dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(RotationalSpeedProfilesObjId.FeatureUnlockedId.GetObjectId(), out var unlockDataObj))
        {
            _unlockedDataObjectSetting = (DataObjectValueEnum)unlockDataObj.ValueAbstract;
        }

        if (dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(RotationalSpeedProfilesObjId.EmergencyBehaviourEnabled.GetObjectId(), out var emergencyBehaviourDataObj))
        {
            var emergencyBehaviourDataObjectSetting = (DataObjectValueEnum)emergencyBehaviourDataObj.ValueAbstract;
            // The handler reads ValueBool from the setting rather than using the emitted item.
            emergencyBehaviourDataObjectSetting.ValueObs.GetSubject(".ctor").Subscribe(x => IsEmergencyBehaviourEnabled = emergencyBehaviourDataObjectSetting.ValueBool).DisposeWith(CompositeDisposable);
        }

        if (dataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.TryGetRenlanix(RotationalSpeedProfilesObjId.ActuatorType.GetObjectId(), out var actuatorTypeObj))
        {
            _actuatorType = (DataObjectValueEnum)actuatorTypeObj.ValueAbstract;
            _actuatorType.ValueObs.GetSubject(".ctor").Subscribe(_ => ActuatorTypeOnOnValueChanged()).DisposeWith(CompositeDisposable);
        }
        else
        {
            // With no actuator type object, the method sees a null field and selects multiturn.
            ActuatorTypeOnOnValueChanged();
        }

        // Both flags must exist for the feature to count as supported; the subscriptions reuse the
        // out variables from the earlier lookups.
        if (_activatedDataObjectSetting != null && _unlockedDataObjectSetting != null)
        {
            _featureSupported = true;
            activateDataObj.ValueAbstract.ValueObs.GetSubject(".ctor").Subscribe(x => CheckCanUserEnterProfiles()).DisposeWith(CompositeDisposable);
            unlockDataObj.ValueAbstract.ValueObs.GetSubject(".ctor").Subscribe(x => CheckCanUserEnterProfiles()).DisposeWith(CompositeDisposable);
        }
        else
        {
            // With either flag missing, the check runs once and always yields false.
            CheckCanUserEnterProfiles();
        }
    }

    public bool CreateSettings()
    {
        if (!_featureSupported)
        {
            // Callers must check support first, otherwise this exception is raised.
            throw new NotSupportedException("Rotational Speed Profiles not supported!");
        }

        Settings = new RotationalSpeedProfilesSettings(DataDefinitionServiceRenlanix);
        return Settings.IsValid;
    }

    public void DisposeSettings()
    {
        // Nulling after disposal makes repeated calls harmless.
        Settings?.Dispose();
        Settings = null;
    }

    protected override void DisposeImpl()
    {
        DisposeSettings();
        Title?.Dispose();
    }

    private void SetTitle(bool isMultiturnActuator)
    {
        // The previous title is disposed before being replaced.
        Title?.Dispose();
        Title = isMultiturnActuator ? new TranslatableString("T_RotationalSpeedProfiles_RotationalSpeedProfile", TextType.Capitalized)
            : new TranslatableString("T_RotationalSpeedProfiles_OperatingTimeProfile", TextType.Capitalized);
    }

    private void ActuatorTypeOnOnValueChanged()
    {
        // Multiturn is assumed when the type is missing, has no selection or selects value 0; any
        // other value, e.g. 2, means not multiturn.
        if (_actuatorType != null && _actuatorType.SelectedValue != null && _actuatorType.SelectedValue.ValueListItem.Value != 0)
        {
            IsMultiturnActuator = false;
        }
        else
        {
            IsMultiturnActuator = true;
        }
    }

    private void CheckCanUserEnterProfiles()
    {
        // A missing flag counts as off, so both must exist and be true.
        CanUserEnterProfiles = (_activatedDataObjectSetting?.ValueBool ?? false) && (_unlockedDataObjectSetting?.ValueBool ?? false);
    }
}
