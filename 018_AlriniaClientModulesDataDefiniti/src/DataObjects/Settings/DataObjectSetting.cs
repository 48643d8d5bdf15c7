/*
 * Keeps an editable copy of a DataObject's value next to the original, so it can be changed and
 * then written back. The constructor clones the original value into ValueSetting and copies the
 * original's string value and origin into it through ResetValue. It then combines both value
 * streams, so that IsChanged follows whether the two string forms differ. Read reloads the
 * original and resets the copy. Write stores the copy into the original with SaveValue, and then
 * either writes it to the device, rolls it back when it is invalid, or leaves it stored locally
 * when the object cannot communicate. StartMonitoring and StopMonitoring pass this setting on to
 * the original.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Settings;

public class DataObjectSetting : DisposableNotifyObject
{
    private string _alternativeName;
    private bool _isChanged;

    public DataObject DataObjectOriginal { get; }

    /// <summary>
    /// Editable copy of the original value; edits here reach the original only through SaveValue.
    /// </summary>
    public DataObjectValue ValueSetting { get; }
    public string ObjectId => DataObjectOriginal.ID;

    public string AlternativeName
    {
        get => _alternativeName;
        set => RaiseAndSetIfChanged(ref _alternativeName, value);
    }

    public bool IsChanged
    {
        get => _isChanged;
        set
        {
            // The observable is fed only when the flag really changes, so subscribers never see
            // the same value twice in a row.
            if (RaiseAndSetIfChanged(ref _isChanged, value))
            {
                IsChangedObs.GetSubject().OnNext(value);
            }
        }
    }
    public BehaviorSubjectEx<bool> IsChangedObs { get; } = new(false);

    public DataObjectSetting(DataObject dataObjectOriginal, string alternativeName = "")
    {
        DataObjectOriginal = dataObjectOriginal;
        // Cloned with its value, so the copy starts with the original's value and origin before
        // ResetValue syncs it again.
        ValueSetting = dataObjectOriginal.ValueAbstract.CloneWithInitialProperties(true);
        AlternativeName = alternativeName;
        ResetValue();

        // Either stream firing recomputes the comparison from the current string values of both
        // sides, ignoring the emitted items; the subscription ends with the setting's
        // CompositeDisposable.
        DataObjectOriginal.ValueAbstract.ValueObs.GetSubject()
            .CombineLatest(ValueSetting.ValueObs.GetSubject(), (_, _) => DataObjectOriginal.ValueAbstract.GetValueAsString() != ValueSetting.GetValueAsString())
            .Subscribe(x => { IsChanged = x; }).DisposeWith(CompositeDisposable);
    }

    public async Task<bool> Read() 
    { 
        var result = await DataObjectOriginal.ReadValueAsync();
        // The copy is reset from the original whether or not the read succeeded, and the read
        // result is returned unchanged.
        ResetValue();
        return result; 
    }
    
    public async Task<bool> Write()
    {
        // Snapshot of the original's string value before SaveValue overwrites it, used to restore
        // the original if the saved value turns out invalid.
        var originalValueRead = DataObjectOriginal.ValueAbstract.GetValueAsString();
        // If the copy's value could not be stored into the original, nothing is written and the
        // method still reports true.
        if (!SaveValue())
        {
            return true;
        }
        // Without communication the saved value stays in the original only, and true is returned.
        if (!DataObjectOriginal.CanCommunicate)
        {
            return true;
        }
        bool result;
        // An invalid saved value is replaced by the snapshot, marked as coming from File, and not
        // written.
        if (!DataObjectOriginal.ValueAbstract.IsValid)
        {
            DataObjectOriginal.ValueAbstract.SetValueBase(originalValueRead, OriginOfValue.File);
            result = true;
        }
        else
        {
            result = await DataObjectOriginal.WriteValueAsync();
        }
        return result;
    }

    public async Task StartMonitoring()
    {
        await DataObjectOriginal.StartMonitoringAsync(this);
    }

    public async Task StopMonitoring()
    {
        await DataObjectOriginal.StopMonitoringAsync(this);
    }

    public virtual bool ResetValue()
    {
        // Copies the original's string value and its origin into the copy; with the typed values
        // this returns whether the copy's Value is non-null afterwards.
        return ValueSetting.SetValueBase(DataObjectOriginal.ValueAbstract.GetValueAsString(), DataObjectOriginal.ValueAbstract.OriginOfValue);
    }

    public virtual bool SaveValue()
    {
        // Stores the copy's string value into the original and marks it as coming from File.
        return DataObjectOriginal.ValueAbstract.SetValueBase(ValueSetting.GetValueAsString(), OriginOfValue.File);
    }

    public override string ToString()
    {
        // Gives "ID name = value", using AlternativeName when it is non-empty and the original's
        // DisplayName otherwise.
        return ObjectId + " " + (string.IsNullOrEmpty(AlternativeName) ? DataObjectOriginal.DisplayName : AlternativeName) + " = " + DataObjectOriginal.ValueAbstract.DisplayValue;
    }
}
