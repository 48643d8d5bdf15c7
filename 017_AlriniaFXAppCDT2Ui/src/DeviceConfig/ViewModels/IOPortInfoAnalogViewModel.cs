/*
 * Binds an analog port's process value for display and lets the user write a simulated value.
 * After the base Init resolves the process data object, this class records whether that object
 * holds a scaled value. UpdateValue, which the base calls after the first read and on each value
 * change, copies the scaled value into Value. WriteValueCmd sends Value back to the device as a
 * local simulation write.
 */
#region Using Directives

using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using GalaSoft.MvvmLight.CommandWpf;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public class IOPortInfoAnalogViewModel : IOPortInfoViewModel
    {
        #region Constructors/Destructors

        public IOPortInfoAnalogViewModel(DataObjectRenlanix parameterDataObject, DevicePortInfo devicePortInfo,
            RenlanixService renlanixService, RenlanixDeviceInfoService renlanixDeviceInfoService) : base(parameterDataObject,
            devicePortInfo, renlanixService, renlanixDeviceInfoService)
        {
            // The command's lambda only starts the asynchronous write; the command returns at the
            // first await inside WriteValue.
            WriteValueCmd = new RelayCommand(async () => await WriteValue());
        }

        #endregion

        #region Public Methods

        public override Task Init()
        {
            return Task.Run(async () =>
            {
                await base.Init();

                // Only a scaled value is read or written by this class, so the view can use this
                // flag to show or hide the numeric editor.
                IsNumericValue = ProcDataDataObject.ValueAbstract is DataObjectValueScaled;
            });
        }

        #endregion

        #region Public Properties

        private decimal _value;

        public decimal Value
        {
            get => _value;
            set => RaiseAndSetIfChanged(ref _value, value);
        }

        private bool _isNumericValue;

        public bool IsNumericValue
        {
            get => _isNumericValue;
            set => RaiseAndSetIfChanged(ref _isNumericValue, value);
        }

        public RelayCommand WriteValueCmd { get; }

        #endregion

        #region Protected Methods

        protected override void UpdateValue()
        {
            // A value that is not scaled, or a scaled value that is null, leaves Value as it was
            // rather than resetting it to zero.
            if ((ProcDataDataObject.ValueAbstract as DataObjectValueScaled)?.Value is {} value) Value = value;
        }

        #endregion

        #region Private Methods

        private async Task WriteValue()
        {
            // Nothing is written offline, or when the base Init has marked the port invalid.
            if (RenlanixService == null || !IsValid) return;

            // UiValue is set on the object returned by CloneWithInitialProperties, not on
            // ProcDataDataObject itself, and the write stops if that clone's value is not scaled.
            if (ProcDataDataObject.CloneWithInitialProperties().ValueAbstract is not DataObjectValueScaled
                obj)
                return;

            obj.UiValue = Value;

            // The scaled value object formats the string that is sent, so the text format comes
            // from the value type and not from decimal.ToString.
            var valueStr = obj.GetValueAsString();

            await RenlanixService.WriteLocalSimulationAsync(ProcDataDataObject.ObjectIdNumber,
                DataObjectType.Value,
                valueStr);
        }

        #endregion
    }
}
