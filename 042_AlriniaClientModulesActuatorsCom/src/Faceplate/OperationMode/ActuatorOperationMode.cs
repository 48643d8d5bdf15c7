/*
 * Exposes an actuator's operation-mode switch, held as an enumerated data object, as a stream of
 * the current mode, a fixed list of selectable modes and an on-demand read. The constructor
 * derives both the stream and the list from the same data object. Init then either subscribes to
 * value changes or, for a parameter the device cannot subscribe to, reads the value once; Uninit
 * undoes only the subscription. Derived classes decide whether and how the mode can be changed.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.OperationMode
{
    /// <summary>
    /// Base class for Modbus, Profibus and Profinet operation modes
    /// </summary>
    public abstract class ActuatorOperationMode : MonitoringBase, IActuatorOperationMode
    {
        private readonly DataObjectRenlanix<DataObjectValueEnum> _operationModeSwitchDataObject;
        private readonly ActuatorFeaturesRenlanix _features;

        public abstract IObservable<bool> CanChangeMode { get; }
        public abstract Task<bool> ChangeModeAsync(uint? value);

        public DataObjectValueEnum OperationModeSwitchDataObject => _operationModeSwitchDataObject.Value;

        public IObservable<OperationModeItem> CurrentItem { get; }
        public IReadOnlyCollection<OperationModeItem> Items { get; }

        protected ActuatorOperationMode(DataObjectRenlanix<DataObjectValueEnum> operationModeSwitchDataObject,
            ActuatorFeaturesRenlanix features)
        {
            _operationModeSwitchDataObject = operationModeSwitchDataObject;
            _features = features;
            // Each selected value is mapped to an item and delivered on the main-thread scheduler;
            // a null selection, or one without a list entry, yields null rather than throwing.
            CurrentItem = _operationModeSwitchDataObject.Value.SelectedValueObs.GetSubject()
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Select(x => ToOperationMode(x?.ValueListItem));

            // Only list entries with a value above zero become selectable, so an entry with value
            // 0 is never offered. ToList takes a snapshot, so the collection does not follow later
            // changes to the value list.
            Items = new ReadOnlyCollection<OperationModeItem>(
                _operationModeSwitchDataObject.Value.SelectableValueList.ValueList.Items
                    .Where(x => x.Value > 0).Select(ToOperationMode)
                    .ToList());

            OperationModeDataObjectId = _operationModeSwitchDataObject.ID;
        }

        private static OperationModeItem ToOperationMode(ValueListItem valueListItem)
        {
            return valueListItem == null
                ? null
                : new OperationModeItem(
                    valueListItem.ID,
                    valueListItem.Value);
        }


        public string OperationModeDataObjectId { get; }

        public async Task<decimal?> ReadModeAsync()
        {
            // Reads from the data object first, so the returned value is the one just read rather
            // than whatever was held before.
            await _operationModeSwitchDataObject.ReadValueAsync(default);
            return OperationModeSwitchDataObject.Value;
        }

        public override async Task Init()
        {
            // Monitoring is used unless the object is a parameter and the features report no
            // parameter subscription. In that case a single read fills the value instead.
            if (_operationModeSwitchDataObject.DataObjectType != DataObjectType.Parameter ||
                _features.IsParameterSubscriptionSupported)
                await _operationModeSwitchDataObject.StartMonitoringAsync(this);
            else
                await _operationModeSwitchDataObject.ReadValueAsync(default);
        }

        public override async Task Uninit()
        {
            // Uses the same condition as Init, so StopMonitoringAsync is called only when Init
            // started monitoring.
            if (_operationModeSwitchDataObject.DataObjectType != DataObjectType.Parameter ||
                _features.IsParameterSubscriptionSupported)
                await _operationModeSwitchDataObject.StopMonitoringAsync(this);
        }

        public void Dispose()
        {
            
        }
    }
}
