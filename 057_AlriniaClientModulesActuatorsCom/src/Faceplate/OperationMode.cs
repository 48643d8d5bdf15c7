/*
 * Wraps the facade's operation-mode data object as a list of selectable modes, a stream of the
 * current selection and a stream saying whether the mode may be changed. The item list is built
 * once in the constructor, while CurrentItem and CanChangeMode follow the data object reactively.
 * ChangeModeAsync stages the value on UiValue and then writes it. ReadModeAsync reads first and
 * then returns the fresh value. Init and Uninit start and stop monitoring of the data object
 * registered in the constructor, passing this instance as the monitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Faceplate {
  public class OperationMode : IActuatorOperationMode, IMonitorable {
    private readonly SevenDataDefinitionFacade _facade;
    private readonly IList<DataObject> _dataObjectsMonitored = new List<DataObject>();

    public OperationMode(SevenDataDefinitionFacade facade) {
      _facade = facade;
      // Emits true only while ReadWriteState equals ReadWrite; every other state emits false.
      CanChangeMode =
        facade.OperationMode.WhenAnyValue(x => x.ReadWriteState).Select(x => x == ReadWriteType.ReadWrite);

      _dataObjectsMonitored.Add(facade.OperationMode);

      // Snapshot taken at construction, so later changes to the value list do not reach Items.
      Items = new System.Collections.ObjectModel.ReadOnlyCollection<OperationModeItem>(facade.OperationMode.Value
        .SelectableValueList.ValueList.Items.Select(ToOperationModeItem).ToList());

      // When no item is selected, ToOperationModeItem turns it into null, so subscribers can
      // receive null.
      CurrentItem = facade.OperationMode.Value.WhenAnyValue(x => x.SelectedValue.ValueListItem)
        .Select(ToOperationModeItem);

      OperationModeSwitchDataObject = facade.OperationMode.Value;

      OperationModeDataObjectId = facade.OperationMode.ID;
    }

    public IObservable<bool> CanChangeMode { get; }

    public string OperationModeDataObjectId { get; }

    public IObservable<OperationModeItem> CurrentItem { get; }

    public IReadOnlyCollection<OperationModeItem> Items { get; }

    public DataObjectValueEnum OperationModeSwitchDataObject { get; }

    public Task<bool> ChangeModeAsync(uint? value) {
      // The value must be placed on UiValue before WriteValueAsync is called; the returned bool
      // comes straight from that write.
      _facade.OperationMode.Value.UiValue = value;
      return _facade.OperationMode.WriteValueAsync();
    }

    public async Task<decimal?> ReadModeAsync() {
      // Awaiting the read first makes the returned Value reflect it; the result is decimal? even
      // though writes take uint?.
      await _facade.OperationMode.ReadValueAsync();

      return _facade.OperationMode.Value.Value;
    }

    public async Task Init() {
      foreach (var dataObject in _dataObjectsMonitored) {
        await dataObject.StartMonitoringAsync(this);
      }
    }

    public async Task Uninit() {
      foreach (var dataObject in _dataObjectsMonitored) {
        await dataObject.StopMonitoringAsync(this);
      }
    }

    public void Dispose() { }

    /// <summary>
    /// Null-tolerant mapping shared by Items and CurrentItem.
    /// </summary>
    private static OperationModeItem ToOperationModeItem(ValueListItem x) {
      return x == null ? null : new OperationModeItem(x.ID, x.Value);
    }
  }
}
