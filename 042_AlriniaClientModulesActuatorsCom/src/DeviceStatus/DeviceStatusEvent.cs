/*
 * Models one device status event, either bound to a process data object or built as a plain holder
 * of child events, and turns the data object's string value into an Active, Passive or Undefined
 * state. For a bound event, the state is recomputed when the event is built, whenever the value
 * observable emits (moved to the main thread scheduler), and when the data object raises
 * ReadStatusByte. Child events added through AddTrigger go into AllTriggers. The parent listens to
 * each child's IsTriggerSelected and IsActive notifications and keeps SelectedTriggers and
 * ActiveTriggers as subsets in AllTriggers order. DisposeImpl detaches the data object handler,
 * and the base CompositeDisposable owns the value subscription.
 */
using System.Reactive.Disposables.Fluent;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Disposables;
using ReactiveUI;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    public class DeviceStatusEvent : DisposableReactiveObject
    {
        private bool _isTriggerSelected;
        private DeviceStatusEventState _state;
        private string _title;
        /// <summary>
        /// When true, the value "1" instead of "0" means Active, and a bad status maps to Passive
        /// instead of Active.
        /// </summary>
        private readonly bool _inversion;

        /// <summary>
        /// The localization lookup only runs while _title is null. Events built from a data object
        /// never set _title, so they use the lookup. The trigger-list constructor stores its title
        /// argument (empty by default), so it never reaches the lookup. A non-null result is
        /// cached.
        /// </summary>
        public string Title => _title ?? (_title = LocalizationService.Instance.GetDataObjectText(DataObject?.ID));

        public bool IsActive => State == DeviceStatusEventState.Active;

        /// <summary>
        /// Counts selected triggers, not all triggers, so an event whose children are all
        /// unselected reports false.
        /// </summary>
        public bool HasTriggers => SelectedTriggers.Count > 0;

        public string DataObjectId => DataObject?.ID;

        public DeviceStatusEvent Parent { get; set; }

        private const string ZERO = "0";

        private const string ONE = "1";

        public DataObjectRenlanix DataObject { get; }

        public string TopParentId { get; set; }

        public ObservableCollection<DeviceStatusEvent> ActiveTriggers { get; }

        public ObservableCollection<DeviceStatusEvent> SelectedTriggers { get; }

        public ObservableCollection<DeviceStatusEvent> AllTriggers { get; }

        public bool IsTriggerSelected
        {
            get { return _isTriggerSelected; }
            // Raises a change on every set, even when the value is unchanged. The parent's handler
            // reacts to this to move the event in or out of SelectedTriggers and ActiveTriggers.
            // When the flag is set in an object initializer, no parent is listening yet;
            // AddTrigger rebuilds both subsets afterwards.
            set
            {
                _isTriggerSelected = value;
                this.RaisePropertyChanged(nameof(IsTriggerSelected));
            }
        }

        /// <summary>
        /// A null value is written as the empty string, because Nullable&lt;uint&gt;.ToString()
        /// gives "" for no value. The value is written with the Reset origin, and then the state is
        /// forced directly. DeviceStatusEventContainer.Reset passes Undefined and null.
        /// </summary>
        public void ResetProcData(DeviceStatusEventState state, uint? value)
        {
            DataObject?.ValueAbstract?.SetValueBase(value.ToString(), OriginOfValue.Reset);
            State = state;
        }

        public string Id { get; set; }

        public DeviceStatusEventState State
        {
            get { return _state; }
            // The equality guard means IsActive notifications only fire on a real change. The
            // parent's ActiveTriggers bookkeeping depends on these notifications.
            set
            {
                if (_state == value)
                {
                    return;
                }
                _state = value;
                this.RaisePropertyChanged(nameof(State));
                this.RaisePropertyChanged(nameof(IsActive));
            }
        }

        /// <summary>
        /// Builds an event with no data object: DataObject and Id stay null, State keeps its
        /// default, and no value subscription exists. Each trigger is attached through AddTrigger,
        /// which rebuilds both subsets every time.
        /// </summary>
        public DeviceStatusEvent(IList<DeviceStatusEvent> triggers, string title = "")
        {
            _title = title;
            ActiveTriggers = new ObservableCollection<DeviceStatusEvent>();
            SelectedTriggers = new ObservableCollection<DeviceStatusEvent>();
            AllTriggers = new ObservableCollection<DeviceStatusEvent>();

            foreach (var trigger in triggers)
            {
                AddTrigger(trigger);
            }
        }

        public DeviceStatusEvent(DataObjectRenlanix procData, bool isInverted)
            : this(string.Empty, procData, isInverted)
        {
        }

        /// <summary>
        /// Throws for a null data object. DataObject must be assigned before GetTopParentId,
        /// because that method may fall back to DataObjectId. parentId must not be null, since
        /// GetTopParentId splits it. UpdateState runs before the subscriptions so the event starts
        /// with a state computed from the current value.
        /// </summary>
        public DeviceStatusEvent(string parentId, DataObjectRenlanix dataObject, bool isInverted = false, DeviceStatusEvent parent = null)
        {
            DataObject = dataObject ?? throw new ArgumentNullException(nameof(dataObject));
            ActiveTriggers = new ObservableCollection<DeviceStatusEvent>();
            SelectedTriggers = new ObservableCollection<DeviceStatusEvent>();
            AllTriggers = new ObservableCollection<DeviceStatusEvent>();
            _inversion = isInverted;

            Id = CreateId(parentId, dataObject.ID);
            TopParentId = GetTopParentId(parentId);
            Parent = parent;
            UpdateState();

            DataObject.PropertyChanged += OnDataObjectPropertyChanged;

            // The subscription is added to CompositeDisposable, so disposing the event ends it.
            // ObserveOn keeps state changes, and the collection updates they cause in a parent, on
            // the main thread.
            DataObject.ValueAbstract.ValueObs.GetSubject(".ctor")
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(_ => OnDataObjectValueChanged())
                .DisposeWith(CompositeDisposable);
        }

        protected override void DisposeImpl()
        {
            if (DataObject != null)
            {
                DataObject.PropertyChanged -= OnDataObjectPropertyChanged;
            }
        }

        /// <summary>
        /// "A" and "B" give "A-B". An empty or null parent gives "B". Nested calls chain, so "A-B"
        /// and "C" give "A-B-C".
        /// </summary>
        public static string CreateId(string parentId, string objectId)        
        {
            if (!string.IsNullOrEmpty(parentId))
            {
                return $"{parentId}-{objectId}";
            }

            return objectId;
        }

        /// <summary>
        /// A null trigger is ignored. The trigger's Parent is overwritten with this event. Both
        /// subsets are then rebuilt from scratch, so they are correct even though the trigger's
        /// IsTriggerSelected was set before this handler was attached.
        /// </summary>
        public void AddTrigger(DeviceStatusEvent deviceStatusEvent)
        {
            if (deviceStatusEvent == null)
            {
                return;
            }

            deviceStatusEvent.Parent = this;
            AllTriggers.Add(deviceStatusEvent);
            deviceStatusEvent.PropertyChanged += DeviceStatusEventOnPropertyChanged;
            InitSelectedTriggersCollection();
            InitActiveTriggersCollection();
        }

        /// <summary>
        /// A selection change affects both subsets, because active membership also needs selection.
        /// An IsActive change, which the State setter raises, only affects ActiveTriggers.
        /// </summary>
        private void DeviceStatusEventOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsTriggerSelected))
            {
                if (sender is DeviceStatusEvent deviceStatusEvent)
                {
                    UpdateSelectedTriggersCollection(deviceStatusEvent, deviceStatusEvent.IsTriggerSelected);
                    UpdateActiveTriggersCollection(deviceStatusEvent, deviceStatusEvent.IsTriggerSelected && deviceStatusEvent.IsActive);
                }
            }
            else if (e.PropertyName == nameof(IsActive))
            {
                if (sender is DeviceStatusEvent deviceStatusEvent)
                {
                    UpdateActiveTriggersCollection(deviceStatusEvent, deviceStatusEvent.IsTriggerSelected && deviceStatusEvent.IsActive);
                }
            }
        }

        /// <summary>
        /// Keeps SelectedTriggers in AllTriggers order by inserting after the nearest earlier
        /// selected trigger, or at the front if none exists. Example: AllTriggers [A,B,C,D] with
        /// [A,D] selected; selecting C finds A (B is unselected), so the result is [A,C,D].
        /// </summary>
        private void UpdateSelectedTriggersCollection(DeviceStatusEvent deviceStatusEvent, bool isTriggerSelected)
        {
            if (isTriggerSelected)
            {
                if (!SelectedTriggers.Contains(deviceStatusEvent))
                {
                    if (SelectedTriggers.Count == 0)
                    {
                        SelectedTriggers.Add(deviceStatusEvent);
                    }
                    else
                    {
                        var allTriggersIndex = AllTriggers.IndexOf(deviceStatusEvent);
                        var previousSelectedElement = AllTriggers.LastOrDefault(x => AllTriggers.IndexOf(x) < allTriggersIndex && x.IsTriggerSelected);
                        if (previousSelectedElement != null)
                        {
                            var insertionIndex = SelectedTriggers.IndexOf(previousSelectedElement);
                            SelectedTriggers.Insert(insertionIndex + 1, deviceStatusEvent);
                        }
                        else
                        {
                            SelectedTriggers.Insert(0, deviceStatusEvent);
                        }
                    }
                }
            }
            else
            {
                if (SelectedTriggers.Contains(deviceStatusEvent))
                {
                    SelectedTriggers.Remove(deviceStatusEvent);
                }
            }
        }

        /// <summary>
        /// Same ordered insertion as for SelectedTriggers, but the earlier neighbour must be both
        /// selected and active. Example: ActiveTriggers [D] with A and C not active; activating C
        /// finds no neighbour and inserts at index 0, giving [C,D].
        /// </summary>
        private void UpdateActiveTriggersCollection(DeviceStatusEvent deviceStatusEvent, bool isSelectedAndActive)
        {
            if (isSelectedAndActive)
            {
                if (!ActiveTriggers.Contains(deviceStatusEvent))
                {
                    if (ActiveTriggers.Count == 0)
                    {
                        ActiveTriggers.Add(deviceStatusEvent);
                    }
                    else
                    {
                        var allTriggersIndex = AllTriggers.IndexOf(deviceStatusEvent);
                        var previousSelectedElement = AllTriggers.LastOrDefault(x => AllTriggers.IndexOf(x) < allTriggersIndex && x.IsTriggerSelected && x.IsActive);
                        if (previousSelectedElement != null)
                        {
                            var insertionIndex = ActiveTriggers.IndexOf(previousSelectedElement);
                            ActiveTriggers.Insert(insertionIndex + 1, deviceStatusEvent);
                        }
                        else
                        {
                            ActiveTriggers.Insert(0, deviceStatusEvent);
                        }
                    }
                }
            }
            else
            {
                if (ActiveTriggers.Contains(deviceStatusEvent))
                {
                    ActiveTriggers.Remove(deviceStatusEvent);
                }
            }
        }


        /// <summary>
        /// Full rebuild in AllTriggers order, used after each AddTrigger instead of an incremental
        /// insert.
        /// </summary>
        private void InitSelectedTriggersCollection()
        {
            SelectedTriggers.Clear();
            var selectedElements = AllTriggers.Where(x => x.IsTriggerSelected).ToList();
            foreach (var selectedElement in selectedElements)
            {
                SelectedTriggers.Add(selectedElement);
            }
        }

        private void InitActiveTriggersCollection()
        {
            ActiveTriggers.Clear();
            var selectedElements = AllTriggers.Where(x => x.IsTriggerSelected && x.IsActive).ToList();
            foreach (var selectedElement in selectedElements)
            {
                ActiveTriggers.Add(selectedElement);
            }
        }

        public bool HasTrigger()
        {
            return HasTriggers;
        }

        /// <summary>
        /// Returns the second dash-separated segment, not the first. Example: "A-B" gives "B" and
        /// "A-B-C" gives "B". "A" or "" has only one segment, so the event's own DataObjectId is
        /// used.
        /// </summary>
        private string GetTopParentId(string parentId)
        {
            var indexChars = parentId.Split('-');
            if (indexChars.Length <= 1)
            {
                return DataObjectId;
            }

            return indexChars[1];
        }

        /// <summary>
        /// Only ReadStatusByte changes trigger a recompute; other data object properties are
        /// ignored.
        /// </summary>
        private void OnDataObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DataObjectRenlanix.ReadStatusByte))
            {
                UpdateState();
            }
        }

        private void OnDataObjectValueChanged()
        {
            UpdateState();
        }

        /// <summary>
        /// Empty value gives Undefined, even when the status is bad. Otherwise a bad status wins:
        /// Active, or Passive when inverted. Otherwise "0" ("1" if inverted) is Active and any
        /// other string is Passive. A Passive reading does not leave Undefined. Example, not
        /// inverted: Undefined with "1" stays Undefined, then "0" gives Active, then "1" gives
        /// Passive.
        /// </summary>
        private void UpdateState()
        {
            if (string.IsNullOrEmpty(DataObject?.ValueAbstract.GetValueAsString()))
            {
                State = DeviceStatusEventState.Undefined;
                return;
            }

            var zero = _inversion ? ONE : ZERO;
            var stateFromDevice = (DataObject?.ValueAbstract.GetValueAsString() == zero) ? DeviceStatusEventState.Active : DeviceStatusEventState.Passive;
            if (DataObject.IsStatusBad)
            {
                State = _inversion ? DeviceStatusEventState.Passive : DeviceStatusEventState.Active;
                return;
            }

            if (stateFromDevice == DeviceStatusEventState.Passive && State == DeviceStatusEventState.Undefined)
            {
                return;
            }

            State = stateFromDevice;

        }
    }
}
