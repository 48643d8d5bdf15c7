/*
 * Tracks one data object's status as an Undefined, Active or Passive state and raises change
 * notifications when it moves. The constructor computes an initial state, then recomputes it
 * whenever the object's IsStatusBad property changes or its value stream emits. The value
 * subscription is released through CompositeDisposable, while the PropertyChanged handler is
 * detached in DisposeImpl. Child events collect in AllTriggers, and Triggers filters them by
 * IsActiveTrigger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;

public class DeviceStatusEvent : DisposableNotifyObject
{
    private bool _isActiveTrigger;
    private DeviceStatusEventState _state;
    
    private readonly bool _inversion;

    private const string Zero = "0";
    private const string One = "1";

    public event PropertyChangedEventHandler PropertyChanged;

    public DataObjectRenlanix DataObject { get; }
    public string DataObjectId => DataObject.ID;
    public string TopParentId { get; set; }
    /// <summary>
    /// Builds a new list on every read, so adding to the result does not change AllTriggers.
    /// </summary>
    public IList<DeviceStatusEvent> Triggers => AllTriggers.Where(x => x.IsActiveTrigger).ToList();
    public IList<DeviceStatusEvent> AllTriggers { get; }

    public bool IsActiveTrigger
    {
        get => _isActiveTrigger;
        set
        {
            _isActiveTrigger = value;
            OnPropertyChanged();
        }
    }

    public string Id { get; set; }
    public DeviceStatusEventState State
    {
        get => _state;
        set
        {
            // Skipping equal values means subscribers only see real transitions, even though
            // UpdateState runs on every value emission.
            if (_state == value)
            {
                return;
            }
            _state = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// With an empty parent id, Id equals the object's ID and TopParentId falls back to
    /// DataObjectId.
    /// </summary>
    public DeviceStatusEvent([NotNull] DataObjectRenlanix procData, bool isInverted) : this(string.Empty, procData, isInverted)
    {
    }

    public DeviceStatusEvent(string parentId, [NotNull] DataObjectRenlanix dataObject, bool isInverted = false)
    {
        if (dataObject == null)
        {
            throw new ArgumentNullException(nameof(dataObject));
        }

        DataObject = dataObject;
        AllTriggers = new List<DeviceStatusEvent>();
        _inversion = isInverted;

        Id = CreateId(parentId, dataObject.ID);
        // GetTopParentId reads DataObjectId, so DataObject must already be assigned above.
        TopParentId = GetTopParentId(parentId);
        
        // The initial state is computed before any handler is attached, so the first notification
        // reflects a real change.
        UpdateState();
        
        DataObject.PropertyChanged += OnDataObjectPropertyChanged;
        
        DataObject.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
        {
            OnDataObjectValueChanged();
        }).DisposeWith(CompositeDisposable);
    }

    /// <summary>
    /// Example: parent "A-B" with object "C" gives "A-B-C"; an empty parent gives just "C".
    /// </summary>
    public static string CreateId(string parentId, string objectId)
    {
        return string.IsNullOrEmpty(parentId)
            ? $"{objectId}"
            : $"{parentId}-{objectId}";
    }

    public void AddTrigger(DeviceStatusEvent procData)
    {
        if (procData == null)
        {
            return;
        }
        AllTriggers.Add(procData);
    }

    protected override void DisposeImpl()
    {
        if (DataObject != null)
        {
            DataObject.PropertyChanged -= OnDataObjectPropertyChanged;
        }
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private string GetTopParentId(string parentId)
    {
        // Split is called directly, so parentId must be non-null. Example: "A-B" yields "B"; "A"
        // has one segment and falls back to DataObjectId.
        var splittedParentId = parentId.Split('-');
        return splittedParentId.Length <= 1 
            ? DataObjectId 
            : splittedParentId[1];
    }
    
    private void OnDataObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(DataObject.IsStatusBad))
        {
            UpdateState();
        }
    }

    private void OnDataObjectValueChanged()
    {
        UpdateState();
    }

    private void UpdateState()
    {
        if (string.IsNullOrEmpty(DataObject.ValueAbstract.GetValueAsString()))
        {
            State = DeviceStatusEventState.Undefined;
            return;
        }
        
        // Not inverted, a value of "0" counts as Active; inverted, "1" does.
        var desiredValue = _inversion ? One : Zero;
        var currentValue = DataObject.ValueAbstract.GetValueAsString();
        var desiredState = currentValue == desiredValue ? DeviceStatusEventState.Active : DeviceStatusEventState.Passive;
        
        // A bad status forces Active (Passive when inverted) whatever the value, but only once the
        // value is non-empty.
        if (DataObject.IsStatusBad)
        {
            State = _inversion ? DeviceStatusEventState.Passive : DeviceStatusEventState.Active;
            return;
        }
        
        // From Undefined, a computed Passive is ignored. Example: not inverted, a first value of
        // "1" leaves the state Undefined until a "0" or a bad status arrives.
        if (desiredState == DeviceStatusEventState.Passive && State == DeviceStatusEventState.Undefined)
        {
            return;
        }

        State = desiredState;
    }
}
