/*
 * Wraps one value (a DataObjectValue) together with the services that read, write, monitor and
 * simulate it, and exposes these as async methods and lazily built reactive commands. Services are
 * handed in after construction through the Set…Service methods, and each async operation returns
 * false while its service is null. A user-level subscription derives ReadWriteState, which sets
 * the value's read-only flag. That flag, together with the value's changed and valid flags,
 * decides whether WriteCommand can run. Read and monitoring results store incoming bytes as the
 * value's base value and record status bytes and the last error, while UpdateTexts pulls localized
 * header and description texts.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Globalization;
using System.Threading;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;


namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects
{
	/// <summary>
	/// Derived types can react to status and result bytes through the two empty virtual hooks at
	/// the end, and can override WriteValueAsync.
	/// </summary>
	public abstract class DataObject : DisposableNotifyObject
	{
		public const string DISPLAY_NAME_NAME = nameof(DisplayName);
		public const string DISPLAY_DESCRIPTION_NAME = nameof(DisplayDescription);
		public const string ID_NAME = "ID";
		
		
#region Properties
		protected readonly ProductType _productType;
		public IDataObjectReadWriteService ReadWriteService { get; private set; }

		public IDataObjectMonitoringService MonitoringService { get; private set; }

		public IDataObjectSimulationService SimulationServiceService { get; private set; }

		/// <summary>
		/// Starts as false, so WriteCommand stays disabled until the constructor's combined
		/// subscription first publishes true.
		/// </summary>
		public BehaviorSubjectEx<bool> CanWriteCommandExecuteObs { get; } = new BehaviorSubjectEx<bool>(false);

		public string ID { get; }
		public string Name { get; }
		public DataObjectType DataObjectType { get; private set; }
		public int? ReadLevel { get; }
		public int? WriteLevel { get; }
		public DataObjectValue ValueAbstract { get; }

		public bool MonitoringActive { get; set; }

		public bool CanMonitor { get; protected set; }

		public bool CanCommunicate => ReadWriteService != null;

		private ReadWriteType _readWriteState;
		public ReadWriteType ReadWriteState
		{
			get => _readWriteState;
			private set
			{
				// IsReadOnly is touched only on an actual change and is set from the new state
				// alone, without looking at IgnoreReadOnly.
				if (RaiseAndSetIfChanged(ref _readWriteState, value))
				{
					ValueAbstract.IsReadOnly = value != ReadWriteType.ReadWrite;
				}
			}
		}

		private bool _simulationEnabled;
		public bool SimulationEnabled
		{
			get => _simulationEnabled;
			set => RaiseAndSetIfChanged(ref _simulationEnabled, value);
		}

		private byte? _readStatusByte;
		public byte? ReadStatusByte
		{
			get => _readStatusByte;
			set
			{
				// Nullable comparison, so null to null counts as no change and neither the hook
				// nor PropertyChanged fires.
				if (value == _readStatusByte)
				{
					return;
				}
				
				_readStatusByte = value;
				// The hook runs before PropertyChanged is raised, so a derived class has finished
				// reacting before subscribers are notified.
				OnReadStatusByteChanged(value);
			
				RaisePropertyChanged();
			}
		}

		private byte? _readResultByte;
		public byte? ReadResultByte
		{
			get => _readResultByte;
			set
			{
				if (RaiseAndSetIfChanged(ref _readResultByte, value))
				{
					OnReadResultByteChanged();
				}
			}
		}

		private string _displayName;
		public string DisplayName
		{
			get => _displayName;
			private set => RaiseAndSetIfChanged(ref _displayName, value);
		}

		private string _displayDescription;
		public string DisplayDescription
		{
			get => _displayDescription;
			private set => RaiseAndSetIfChanged(ref _displayDescription, value);
		}

		private bool _ignoreReadOnly;
		public bool IgnoreReadOnly
		{
			get => _ignoreReadOnly;
			set
			{
				// Stored without change notification; true forces the value editable, while false
				// recomputes the flag, e.g. state Read gives read-only again.
				_ignoreReadOnly = value;

				if (value)
				{
					ValueAbstract.IsReadOnly = false;
				}
				else
				{
					ValueAbstract.IsReadOnly = ReadWriteState != ReadWriteType.ReadWrite;
				}
			}
		}

		public bool ReadOnUserLevelChanged { get; set; }
		public CommunicationError LastReadError { get; protected set; }
        public CommunicationError LastWriteError { get; protected set; }
        public CommunicationError LastMonitoringError { get; protected set; }   

        private ReactiveCommand<RxVoid, RxVoid> _writeCommand;
        public ReactiveCommand<RxVoid, RxVoid> WriteCommand
        {
	        get
	        {
                // Built on first access; its can-execute follows CanWriteCommandExecuteObs, so it
                // only runs while the value is editable, changed and valid.
                return _writeCommand ?? (_writeCommand = ReactiveCommand
                           .CreateFromTask(async () => { await WriteValueAsync(); }, CanWriteCommandExecuteObs.GetSubject(nameof(WriteCommand))));
            }
        }

        private ReactiveCommand<RxVoid, RxVoid> _readCommand;
        public ReactiveCommand<RxVoid, RxVoid> ReadCommand
        {
	        get
	        {
                // No can-execute gate; if no read/write service is set, ReadValueAsync returns
                // false and nothing changes.
                return _readCommand ?? (_readCommand = ReactiveCommand
						   .CreateFromTask(async () => { await ReadValueAsync(); }));
			}
		}

		private ReactiveCommand<RxVoid, RxVoid> _resetCommand;
		public ReactiveCommand<RxVoid, RxVoid> ResetCommand
		{
	        get
	        {
                // Calls SetValueBaseToValue, the opposite direction of the SetValueToValueBase
                // call made after a successful write.
                return _resetCommand ?? (_resetCommand = ReactiveCommand
                           .Create(() => { ValueAbstract.SetValueBaseToValue(); }));
            }
        }

        #endregion
        protected DataObject(DataObjectValue dataObjectValue, string name, DataObjectType dataObjectType, ProductType productType, int? readLevel, int? writeLevel)
		{
			_productType = productType;
			ID = dataObjectValue.ID;
			ValueAbstract = dataObjectValue;
			Name = name;
			DataObjectType = dataObjectType;
			ReadLevel = readLevel;
			WriteLevel = writeLevel;

            // CombineLatest emits only after each of the three subjects has produced a value, then
            // again on every change; results are moved to the main-thread scheduler before
            // reaching the command, and the subscription ends when CompositeDisposable is
            // disposed.
            ValueAbstract.IsReadOnlyObs.GetSubject()
				.CombineLatest(ValueAbstract.IsChangedObs.GetSubject(), ValueAbstract.IsValidObs.GetSubject(), (isReadonly, isChanged, isValid) => !isReadonly && isChanged && isValid)
	            .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe(x =>
				{
					CanWriteCommandExecuteObs.GetSubject().OnNext(x);
				})
                .DisposeWith(CompositeDisposable);

		}

        /// <summary>
        /// May be called again to swap the service; passing null makes CanCommunicate false and
        /// read/write calls return false.
        /// </summary>
        public void SetReadWriteService(IDataObjectReadWriteService dataObjectReadWriteService)
        {
			ReadWriteService = dataObjectReadWriteService;
		}

        public void SetMonitoringService(IDataObjectMonitoringService dataObjectMonitoringService)
        {
	        MonitoringService = dataObjectMonitoringService;
		}

        public void SetSimulationService(IDataObjectSimulationService dataObjectSimulationServiceService)
        {
	        SimulationServiceService = dataObjectSimulationServiceService;
        }

        public void SetUserInfoManager(IUserInfoManager userInfoManager)
        {
            // Subscriptions are added to CompositeDisposable, so calling this more than once
            // leaves several handlers active until disposal.
            userInfoManager.UserLevelSubject.GetSubject(nameof(SetUserInfoManager))
                .Select((UserLevel x) => x.Level)
                .Subscribe(async (x) =>
                    {
                        var oldReadWriteState = ReadWriteState;

                        // Example: ReadLevel 2, WriteLevel 5; level 5 gives ReadWrite, 3 gives
                        // Read, 1 gives None. A null ReadLevel makes both lifted comparisons
                        // false, so the state is always None.
                        if (x >= WriteLevel && x >= ReadLevel)
                        {
                            ReadWriteState = ReadWriteType.ReadWrite;
                        }
                        else if (x >= ReadLevel)
                        {
                            ReadWriteState = ReadWriteType.Read;
                        }
                        else
                        {
                            ReadWriteState = ReadWriteType.None;
                        }

                        // Reads only on a transition out of None; the >= test uses the numeric
                        // order of the ReadWriteType values.
                        if (ReadOnUserLevelChanged && oldReadWriteState == ReadWriteType.None && ReadWriteState >= ReadWriteType.Read)
                        {
                            await ReadValueAsync();
                        }
                    })
                .DisposeWith(CompositeDisposable);
        }


        public async Task<bool> StartMonitoringAsync(object caller)
        {
			if (MonitoringService == null)
			{
                return false;
            }
			
            // The callback runs for every monitored update, storing the bytes as base value with
            // Actuator origin and marking the value OK.
            var error = await MonitoringService.StartMonitoringAsync(ID, (bytes, status) => 
	            {
		            ValueAbstract.SetValueBase(bytes, OriginOfValue.Actuator);
		            ReadStatusByte = status;
		            ValueAbstract.ReadWriteState = Base.Enums.ReadWriteState.OK;
	            }, caller);

            // Treated as success without touching LastMonitoringError or MonitoringActive.
            if (error == CommunicationError.CommandAlreadyRunning)
            {
	            return true;
            }
			
            LastMonitoringError = error;
			
			if (error != CommunicationError.Ok)
			{
				return false;
			}

			MonitoringActive = true;

			return true;
		}

		public async Task<bool> StopMonitoringAsync(object caller)
		{
			// Stopping is refused unless this object itself marked monitoring active.
			if (MonitoringService == null || !MonitoringActive)
			{
                return false;
            }

            var error = await MonitoringService.StopMonitoringAsync(ID, caller);

			// Returns true while leaving MonitoringActive set.
			if (error == CommunicationError.MonitoringStillStarted)
            {
	            return true;
            }

			// Any other result, including a failure, clears MonitoringActive and still returns
			// true; the error is kept in LastMonitoringError.
			LastMonitoringError = error;
			MonitoringActive = false;

            return true;
		}


		public async Task<bool> ReadValueAsync(CancellationToken cancellationToken = default)
		{
			if (ReadWriteService == null)
			{
                return false;
            }

            var readValueResult = await ReadWriteService.ReadValueAsync(ID, cancellationToken);

            // A cancellation noticed after the call discards the result: no error, bytes or value
            // are updated.
            if (cancellationToken.IsCancellationRequested)
            {
	            return false;
            }

            LastReadError = readValueResult.Error;
            // Both byte setters run before the value is updated, so their change hooks see the old
            // value.
            ReadResultByte = readValueResult.ResultByte;
            ReadStatusByte = readValueResult.StatusByte;

            ValueAbstract.ReadWriteState = readValueResult.Error == CommunicationError.Ok ? Base.Enums.ReadWriteState.OK : Base.Enums.ReadWriteState.Error;

            // String results are stored with File origin and byte-array results with Actuator
            // origin; any other result type updates only the error, bytes and state.
            if (readValueResult is ReadValueResultString readValueResultString)
			{
				ValueAbstract.SetValueBase(readValueResultString.Value, OriginOfValue.File);
			}
            else if (readValueResult is ReadValueResultByteArray readValueResultByteArray)
            {
	            ValueAbstract.SetValueBase(readValueResultByteArray.Value, OriginOfValue.Actuator);
            }

			return LastReadError == CommunicationError.Ok;
		}

		public virtual async Task<bool> WriteValueAsync(CancellationToken cancellationToken = default)
		{
			if (ReadWriteService == null)
			{
				return false;
			}

			// An invalid value never reaches the service; LastWriteError records ValueIsInvalid
			// instead.
			if (ValueAbstract.IsValid == false)
			{
				LastWriteError = CommunicationError.ValueIsInvalid;
				return false;
			}

			// Both the string and the byte-array form of the current value are sent.
			var error = await ReadWriteService.WriteValueAsync(ID, ValueAbstract.GetValueAsString(), ValueAbstract.GetValueAsByteArray(), cancellationToken);

			if (cancellationToken.IsCancellationRequested)
			{
                return false;
            }

			LastWriteError = error;

			if (LastWriteError == CommunicationError.Ok)
			{
				// After success, the written value becomes the base value and its origin is set to
				// Actuator.
				ValueAbstract.SetValueToValueBase();
				ValueAbstract.OriginOfValue = OriginOfValue.Actuator;
				ValueAbstract.ReadWriteState = Base.Enums.ReadWriteState.OK;
			}
			else
			{
				ValueAbstract.ReadWriteState = Base.Enums.ReadWriteState.Error;
			}

			return LastWriteError == CommunicationError.Ok;
		}

		public async Task<bool> EnableSimulationAsync()
        {
	        if (SimulationServiceService == null)
	        {
		        return false;
	        }

            // SimulationEnabled changes only when the service reports success.
            var success = await SimulationServiceService.EnableSimulationAsync(ID);

	        if (success)
	        {
				SimulationEnabled = true;
			}

            return success;
        }

		public async Task<bool> DisableSimulationAsync()
        {
	        if (SimulationServiceService == null)
	        {
		        return false;
	        }

	        var success = await SimulationServiceService.DisableSimulationAsync(ID);

	        if (success)
	        {
		        SimulationEnabled = false;
	        }

            return success;
        }

		public async Task<bool> SimulateDataObjectValueAsync(byte? status = null)
        {
	        if (SimulationServiceService == null)
	        {
		        return false;
	        }

	        // Sends the current value's bytes and the optional status; success also marks
	        // simulation as enabled.
	        var success = await SimulationServiceService.SimulateValueAsync(ID, ValueAbstract.GetValueAsByteArray(), status);

	        if (success)
	        {
		        SimulationEnabled = true;
	        }

	        return success;
        }

		public string GetDisplayValue(CultureInfo cultureInfo)
		{
			return ValueAbstract.GetDisplayValue(cultureInfo);
		}

		public void UpdateTexts(CultureInfo cultureInfo)
		{
			// Header and description are looked up by ID, with an alternative text type derived
			// from the product type and Name passed as the last argument.
			DisplayName = LocalizationService.Instance.GetDataObjectText(ID, TextType.Header, TextHelper.GetAlternativeTextType(_productType), cultureInfo, Name);
			DisplayDescription = LocalizationService.Instance.GetDataObjectText(ID, TextType.Description, TextHelper.GetAlternativeTextType(_productType), cultureInfo, Name);

			// Keeps the value's display name in step with the object's before the value refreshes
			// its own texts.
			ValueAbstract.DisplayName = DisplayName;
			ValueAbstract.UpdateTexts(cultureInfo);
        }

		public override string ToString() => $"{ID} {Name} - {ValueAbstract}";

		protected virtual void OnReadStatusByteChanged(byte? status)
		{}
		
		protected virtual void OnReadResultByteChanged()
		{}
	}
}
