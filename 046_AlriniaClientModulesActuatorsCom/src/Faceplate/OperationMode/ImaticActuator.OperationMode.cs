/*
 * Presents an actuator's operation mode from a data definition facade as observables and async
 * calls. The constructor builds the list of selectable modes once, from the selectable value list
 * of the facade's OperationMode object. CurrentItem follows that object's selected value. Reading
 * and writing go through the separate OperationModeRaw object. When OperationModeRaw is absent,
 * CanChangeMode stays false and ChangeModeAsync does nothing but return false. Init must run
 * before the selected value is monitored, and Uninit or Dispose stop that monitoring.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Faceplate.OperationMode
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Linq;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
    using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
    using ReactiveUI;
    using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

    internal class ActuatorOperationMode : IActuatorOperationMode, IDisposable, IMonitorable
    {
        private readonly ImaticDataDefinitionFacade _facade;

        public IObservable<bool> CanChangeMode { get; }

        public IObservable<OperationModeItem> CurrentItem { get; }

        public IReadOnlyCollection<OperationModeItem> Items { get; }

        public string OperationModeDataObjectId { get; }

        public DataObjectValueEnum OperationModeSwitchDataObject { get; }

        private readonly IList<DataObject> _dataObjectsMonitored = new List<DataObject>();

        public ActuatorOperationMode(ImaticDataDefinitionFacade facade)
        {
            _facade = facade;

            if (facade.OperationModeRaw != null)
            {
                // CanChangeMode inverts the raw object's read-only flag, so a read-only raw object
                // reports false.
                CanChangeMode = facade.OperationModeRaw.Value.IsReadOnlyObs.GetSubject()
                    .Select(x => !x);
            }
            else
            {
                CanChangeMode = Observable.Return(false);
            }

            _dataObjectsMonitored.Add(facade.OperationMode);

            // Only entries with a value above zero become items; a list with values 0, 1 and 2
            // yields two items.
            Items = new ReadOnlyCollection<OperationModeItem>(facade.OperationMode.Value.SelectableValueList.ValueList.Items
                .Where(x => x.Value > 0)
                .Select(ToOperationModeItem).ToList());

            // The polling interval is set here, before Init starts monitoring this object.
            _facade.OperationMode.PollingInterval = ImaticActuator.DefaultPollingInterval;

            // Emissions move to the main thread scheduler so subscribers can update the UI
            // directly; an empty selection maps to a null item.
            CurrentItem = facade.OperationMode.Value.SelectedValueObs.GetSubject()
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Select(x => ToOperationModeItem(x?.ValueListItem));

            OperationModeSwitchDataObject = facade.OperationMode.Value;
            OperationModeDataObjectId = facade.OperationMode.ID;
        }

        /// <summary>
        /// A null entry gives null, which lets CurrentItem emit null when nothing is selected.
        /// </summary>
        private static OperationModeItem ToOperationModeItem(ValueListItem x)
        {
            if (x != null)
            {
                return new OperationModeItem(x.ID, x.Value);
            }

            return null;
        }

        public System.Threading.Tasks.Task<bool> ChangeModeAsync(uint? value)
        {
            if (_facade.OperationModeRaw != null)
            {
                // The mode is written as text, so 3 is stored as "3", and the returned task
                // carries the outcome of the write.
                _facade.OperationModeRaw.Value.SetValueBase(value.ToString(), OriginOfValue.Default);
                return _facade.OperationModeRaw.WriteValueAsync();
            }

            return System.Threading.Tasks.Task.FromResult(false);
        }

        public async System.Threading.Tasks.Task<decimal?> ReadModeAsync()
        {
            // Like ChangeModeAsync, without a raw object nothing is read and the result is null.
            if (_facade.OperationModeRaw == null)
            {
                return null;
            }

            await _facade.OperationModeRaw.ReadValueAsync();
            // This returns the value the raw object holds once the read has finished.
            return _facade.OperationModeRaw.Value.Value;
        }

        public async System.Threading.Tasks.Task Init()
        {
            // Objects start monitoring one at a time, in the order they were added.
            foreach (var item in _dataObjectsMonitored)
            {
                await item.StartMonitoringAsync(this);
            }
        }

        public async System.Threading.Tasks.Task Uninit()
        {
            foreach (var item in _dataObjectsMonitored)
            {
                await item.StopMonitoringAsync(this);
            }
        }

        public async void Dispose()
        {
            // Dispose returns to its caller at this first await, so monitoring may still be
            // stopping after Dispose has returned.
            await Uninit();
        }
    }
}
