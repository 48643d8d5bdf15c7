/*
 * Backs a dialog for one device's NAND health values. When the view loads, monitoring is switched
 * on for each entry in DataObjects through the device's service. When the view closes, it is
 * switched off again. IsBusy stays true while these writes run.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.NandHealthState
{
    public class NandHealthStateDialogViewModel : BaseWindowViewModel
    {
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;

        public ProductType ProductType { get; }
        public List<Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled> DataObjects { get; }

        /// <summary>
        /// The dialog of one device: its product type and the NAND health values it shows, which
        /// are switched to monitoring while the dialog is open.
        /// </summary>
        public NandHealthStateDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            ProductType = physicalDeviceViewModel.ProductType;
            // The list starts empty. If it is still empty when the view loads or closes, only
            // IsBusy is toggled.
            DataObjects = new List<Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>();
        }

        /// <summary>
        /// This is async void, and each write is awaited in turn, so the writes for the data
        /// objects run one after another.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            base.OnViewLoaded();
            // IsBusy is set before the first await, so the busy state is already on while the
            // writes are pending.
            IsBusy = true;

            foreach (var dataObject in DataObjects)
            {
                // The service is checked for each item. If it is null, no write happens, but
                // IsBusy is still reset afterwards.
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject.ID, true);
                }
                
            }
            IsBusy = false;
        }

        protected override async Task<bool> OnViewClosing()
        {
            IsBusy = true;

            foreach (var dataObject in DataObjects)
            {
                if (_physicalDeviceViewModel.RenlanixService != null)
                {
                    // The same IDs are written with false, which undoes the monitoring switched on
                    // at load.
                    await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject.ID, false);
                }
            }
            IsBusy = false;
            // The method returns true only after every write has been awaited.
            return true;
        }


    }
}
