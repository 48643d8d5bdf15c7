/*
 * Builds and holds the support points of one motor direction from object ids, and keeps their
 * position limits and a validity flag current. Each flag and position setting created here
 * subscribes so that any value change reruns SetMinMaxValuesAndCheck. That method narrows every
 * active point's position range between its active neighbours and then checks their strict
 * ordering. Every setting's changed stream writes SettingsChanged, and ResetValues and
 * WriteSettings clear it. Subscriptions are tied to CompositeDisposable, and disposal disposes and
 * empties the support points.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables.Fluent;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;

public class DirectionSettings : DisposableReactiveObject
{
    private readonly DataDefinitionServiceRenlanix _dataDefinitionServiceRenlanix;
    private bool _isValid;
    /// <summary>
    /// Holds whatever the most recently emitting changed stream reported, so it is not an OR over
    /// all settings.
    /// </summary>
    [Reactive]
    public bool SettingsChanged { get; private set; }

    public event EventHandler? IsValidChanged;

    public MotorDirection MotorDirection { get; }

    public ObservableCollection<ActivatableValuePair> SupportPoints { get; } = new();

    public bool IsValid
    {
        get => _isValid;
        set
        {
            // Without this guard, IsValidChanged would fire on every assignment even though
            // RaiseAndSetIfChanged suppresses the property notification.
            if (_isValid == value)
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _isValid, value);
            IsValidChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public DirectionSettings(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix, MotorDirection motorDirection)
    {
        _dataDefinitionServiceRenlanix = dataDefinitionServiceRenlanix;
        MotorDirection = motorDirection;
    }

    public void ResetValues()
    {
        SupportPoints.ForEach(x => x.ResetValues());
        SettingsChanged = false;
    }

    public async Task WriteSettings()
    {
        // Iterating a copy keeps the foreach valid if SupportPoints is modified while a write is
        // awaited.
        var list = SupportPoints.ToList();
        foreach (var item in list)
        {
            await item.WriteValues();
        }

        // Cleared only after every write has finished; if a write throws, the flag keeps its
        // value.
        SettingsChanged = false;
    }

    public void AddSettingSupportPointMultiturn(RotationalSpeedProfilesObjId activeId, RotationalSpeedProfilesObjId posId, RotationalSpeedProfilesObjId valueId, int supportPointNumber)
    {
        var isActive = CreateIsActive(activeId);
        var position = CreatePosition(posId);

        // In the multiturn case the value is a plain scaled setting; the point is named from its
        // number, e.g. 3 gives "X3".
        var valOne = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(valueId.GetObjectId()), "");
        valOne.IsChangedObs.GetSubject(nameof(AddSettingSupportPointMultiturn)).Subscribe(x => SettingsChanged = x).DisposeWith(CompositeDisposable);

        SupportPoints.Add(new ActivatableValuePair(isActive, position, valOne, $"X{supportPointNumber}"));
    }

    public void AddSettingSupportPointRotary(RotationalSpeedProfilesObjId activeId, RotationalSpeedProfilesObjId posId, RotationalSpeedProfilesObjId valueId, UnitTypeBase unit, int supportPointNumber, decimal nominalOperatingTime)
    {
        var isActive = CreateIsActive(activeId);
        var position = CreatePosition(posId);

        // In the rotary case the value is shown in the given unit, and both conversion delegates
        // use the nominal operating time passed in.
        var valTwo = DataObjectSettingScaledConvertedUnit.Create(_dataDefinitionServiceRenlanix, valueId.GetObjectId(), unit, arg => RotationalSpeedProfilesSettings.ConvertOperatingTimeToPercent(arg, nominalOperatingTime),
            arg => RotationalSpeedProfilesSettings.ConvertOperatingTimeToPercent(arg, nominalOperatingTime), 0.1m);
        valTwo.IsChangedObs.GetSubject(nameof(AddSettingSupportPointRotary)).Subscribe(x => SettingsChanged = x).DisposeWith(CompositeDisposable);
        SupportPoints.Add(new ActivatableValuePair(isActive, position, valTwo, $"X{supportPointNumber}"));
    }

    public bool SetMinMaxValuesAndCheck()
    {
        var defaultMaxValue = 100;
        // Both lists keep the SupportPoints order, and only active points count as neighbours.
        var actives = SupportPoints.Where(x => x.IsActive.ValueSettingEnum.ValueBool).ToList();
        var inactives = SupportPoints.Where(x => !x.IsActive.ValueSettingEnum.ValueBool).ToList();

        // Inactive points take no part in the chain, so their position bounds return to the
        // defaults.
        inactives.ForEach(x => x.Position.ResetMinMaxValues());

        // Example with active positions 10, 30, 50 and ScaleFactor 1 gives the ranges [0,29],
        // [11,49] and [31,100], one scale step clear of each neighbour.
        for (var i = 0; i < actives.Count; i++)
        {
            var prev = i - 1;
            var next = i + 1;

            if (prev >= 0)
            {
                actives[prev].Position.ValueSettingScaled.ValueMax = actives[i].Position.ValueSettingScaled.UiValue - actives[i].Position.ValueSettingScaled.ScaleFactor;
            }

            if (next < actives.Count)
            {
                actives[next].Position.ValueSettingScaled.ValueMin = actives[i].Position.ValueSettingScaled.UiValue + actives[i].Position.ValueSettingScaled.ScaleFactor;
            }

            if (i == 0)
            {
                // The first active point is floored at 0 because it has no predecessor.
                actives[i].Position.ValueSettingScaled.ValueMin = 0;
            }

            if (i == actives.Count - 1)
            {
                // The last active point is capped at 100 because it has no successor.
                actives[i].Position.ValueSettingScaled.ValueMax = defaultMaxValue;
            }
        }

        // Bounds are applied whatever the outcome, then the ordering check sets IsValid.
        return CheckSettings();
    }

    protected override void DisposeImpl()
    {
        ClearSettings();
    }

    private DataObjectSettingScaled CreatePosition(RotationalSpeedProfilesObjId posId)
    {
        var position = new DataObjectSettingScaled(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(posId.GetObjectId()), "");
        // A moved position changes its neighbours' limits, so the limits and validity are
        // recomputed on every value change.
        position.ValueSettingScaled.ValueObs.GetSubject(nameof(CreatePosition)).Subscribe(x => { SetMinMaxValuesAndCheck(); }).DisposeWith(CompositeDisposable);
        position.IsChangedObs.GetSubject(nameof(CreatePosition)).Subscribe(x => SettingsChanged = x).DisposeWith(CompositeDisposable);
        return position;
    }

    private DataObjectSettingEnum CreateIsActive(RotationalSpeedProfilesObjId activeId)
    {
        var isActive = new DataObjectSettingEnum(_dataDefinitionServiceRenlanix.DataObjectRepository.Get(activeId.GetObjectId()), "");
        // Toggling a point changes which points are neighbours, so the limits are recomputed as
        // well.
        isActive.ValueSettingEnum.ValueObs.GetSubject(nameof(CreateIsActive)).Subscribe(x => { SetMinMaxValuesAndCheck(); }).DisposeWith(CompositeDisposable);
        isActive.IsChangedObs.GetSubject(nameof(CreateIsActive)).Subscribe(x => SettingsChanged = x).DisposeWith(CompositeDisposable);
        return isActive;
    }

    private void ClearSettings()
    {
        // Each pair is disposed before clearing, so its settings are released rather than just
        // dropped from the list.
        SupportPoints.ForEach(x => x.Dispose());
        SupportPoints.Clear();
    }

    /// <summary>
    /// Checks that the stored Value of the active positions rises strictly from each point to the
    /// next, e.g. 10, 10 is invalid. A null position is also invalid, while zero or one active
    /// point is valid.
    /// </summary>
    private bool CheckSettings()
    {
        var enabled = SupportPoints.Where(x => x.IsActive.ValueSettingEnum.ValueBool).ToList();
        for (var i = 0; i < enabled.Count; i++)
        {
            var first = enabled[i];
            // The last active point has no successor to compare with.
            if (i >= enabled.Count - 1)
            {
                continue;
            }

            var second = enabled[i + 1];
            var firstPos = first.Position.ValueSettingScaled.Value;
            var secondPos = second.Position.ValueSettingScaled.Value;
            if (firstPos == null || secondPos == null || !(firstPos.Value < secondPos.Value))
            {
                IsValid = false;
                return IsValid;
            }
        }

        IsValid = true;
        return IsValid;
    }
}
