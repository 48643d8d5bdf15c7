/*
 * Shows a digital port's state as a checkbox and, while simulation runs, writes each change back
 * to the device. Init adds a read of the port's inversion parameter to the base setup and derives
 * IsHighActive from it. UpdateValue copies the boolean process value into IsChecked. The IsChecked
 * setter sends changes as "1" or "0" only after StartSimulation has succeeded.
 */
#region Using Directives

using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class IOPortInfoDigitalViewModel : IOPortInfoViewModel
    {
        #region Constructors/Destructors

        public IOPortInfoDigitalViewModel(DataObjectRenlanix parameterDataObject, DevicePortInfo devicePortInfo,
            RenlanixService renlanixService, RenlanixDeviceInfoService renlanixDeviceInfoService) : base(parameterDataObject,
            devicePortInfo, renlanixService, renlanixDeviceInfoService)
        {
            // The field already defaults to false, so this assignment returns early at the
            // equality check and sends no write.
            IsChecked = false;
            IsHighActive = false;
        }

        #endregion

        #region Public Methods

        public override async Task Init()
        {
            await base.Init();

            //inverted data object
            var invertedDataObj = _renlanixDeviceInfoService.DefinitionService.DataObjectRepository.Get(
                Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetIdentifier(
                    DevicePortInfo.ValueParameterInvertedId));
            // Without a connection, the inversion object is used as the repository already holds
            // it and is not read first.
            if (RenlanixService != null)
                await RenlanixService.ReadDataObjectAsync(invertedDataObj);

            // The port is high-active only when the inversion parameter's string is exactly "0";
            // any other string, such as "1", gives false.
            IsHighActive = (invertedDataObj.ValueAbstract.GetValueAsString() == "0");
        }

        #endregion

        #region Public Properties

        private bool _isChecked;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // This early return makes sure an unchanged value never reaches WriteValue.
                if (value == _isChecked)
                {
                    return;
                }

                RaiseAndSetIfChanged(ref _isChecked, value);

                // Outside simulation, a change only updates the display. While simulation is on,
                // every change is written back, including one made by UpdateValue.
                if (SimulationStarted == false)
                {
                    return;
                }

                // WriteValue is not awaited, so the setter returns before the write finishes.
                WriteValue();
            }
        }

        private bool _isHighActive;

        public bool IsHighActive
        {
            get => _isHighActive;
            set => RaiseAndSetIfChanged(ref _isHighActive, value);
        }

        #endregion

        #region Protected Methods

        protected override void UpdateValue()
        {
            // A value that is not boolean, or a null boolean, leaves IsChecked unchanged.
            if ((ProcDataDataObject as DataObject)?.ValueAbstract is DataObjectValueBool {Value: { } value})
                IsChecked = value;
        }

        #endregion

        #region Private Methods

        private async void WriteValue()
        {
            if (RenlanixService == null || !IsValid) return;

            await RenlanixService.WriteLocalSimulationAsync(ProcDataDataObject.ObjectIdNumber,
                DataObjectType.Value,
                IsChecked ? "1" : "0");
        }

        #endregion
    }
}
