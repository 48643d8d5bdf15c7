/*
 * View model for one simulated indicator LED in the actuator signal simulation dialog. It holds
 * the LED's boolean process data, its enum colour parameter and a colour table. Checkbox toggles
 * and colour picks go to ActuatorSignalSimulationDialogViewModel.Simulate. Both commands can run
 * only while the physical device is ready and the dialog reports an active simulation.
 */
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation
{
    public class LedSimulation : ViewModelBase
    {
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private DataObjectRenlanix<DataObjectValueBool> _indicatorProcData;
        private ColorValuePair _selectedColor;
        private string _name;
        /// <summary>
        /// Fixed at construction; nothing in this class reads it.
        /// </summary>
        public bool CanConfigLedColors { get; }
        public RelayCommand<bool> LedCheckedChangedCommand { get; }
        public RelayCommand<SelectionChangedEventArgs> SelectionChangedCommand { get; }

        public LedSimulation(PhysicalDeviceViewModel physicalDeviceViewModel, ActuatorSignalSimulationDialogViewModel actuatorSignalSimulationDialogViewModel, bool canConfigLedColors)
        {
            CanConfigLedColors = canConfigLedColors;
            _physicalDeviceViewModel = physicalDeviceViewModel;
            ActuatorSignalSimulationDialogViewModel = actuatorSignalSimulationDialogViewModel;
            LedCheckedChangedCommand = new RelayCommand<bool>(LedCheckedChanged, _ => _physicalDeviceViewModel.IsReady && ActuatorSignalSimulationDialogViewModel.IsSimulationActive);
            SelectionChangedCommand = new RelayCommand<SelectionChangedEventArgs>(SelectionChanged, _ => _physicalDeviceViewModel.IsReady && ActuatorSignalSimulationDialogViewModel.IsSimulationActive);
        }

        private async void SelectionChanged(SelectionChangedEventArgs e)
        {
            // Only the first newly selected item counts, and a change with no added items, such as
            // a pure deselection, does nothing.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Simulates only when the picked value differs from the parameter's current
                // selected value, e.g. picking 3 while the parameter already holds 3 sends
                // nothing. ColorParameter, its Value, SelectedValue and ValueListItem must all be
                // set by this point, or this line throws.
                if (e.AddedItems[0] is ColorValuePair toolValuePair && toolValuePair.Value != ColorParameter.Value.SelectedValue.ValueListItem.Value)
                {
                    await ActuatorSignalSimulationDialogViewModel.Simulate(ColorParameter, toolValuePair.Value);
                }
            }
        }

        private async void LedCheckedChanged(bool isChecked)
        {
            // Sends the new checkbox state straight to IndicatorProcData, with no comparison
            // against the current value.
            await ActuatorSignalSimulationDialogViewModel.Simulate(IndicatorProcData, isChecked);
        }

        /// <summary>
        /// Neither ColorParameter nor Colors is assigned in this class, so the creator must set
        /// ColorParameter before any colour selection reaches SelectionChanged.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ColorParameter { get; set; }
        public LedColorLookupTables.LedColorLookupTable Colors { get; set; }
        public DataObjectRenlanix<DataObjectValueBool> IndicatorProcData
        {
            get => _indicatorProcData;
            set => Set(ref _indicatorProcData, value);
        }

        /// <summary>
        /// Raises PropertyChanged through Set only when the value actually changes, as does Name.
        /// </summary>
        public ColorValuePair SelectedColor
        {
            get => _selectedColor;
            set => Set(ref _selectedColor, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ActuatorSignalSimulationDialogViewModel ActuatorSignalSimulationDialogViewModel { get; }
    }
}
