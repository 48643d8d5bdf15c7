/*
 * Shows one device parameter in a dialog so it can be read and written back. The constructor looks
 * up the parameter's data object, and OnViewLoaded reads its current value from the device.
 * CloseOK writes the value either through unlock-code validation or as a forced write, reports the
 * result, and re-reads the value. IgnoreReadOnly is set on load and cleared in OnViewClosed.
 */
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels
{
    public class ParameterValueViewModel : BaseWindowViewModel
    {
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly uint _parameterId;
        private readonly RenlanixService _renlanixService;
        /// <summary>
        /// Holds 0 when no unlock code is passed, and it is used only in the validation write path.
        /// </summary>
        private readonly uint _unlockCode;

        public DataObjectRenlanix DataObject { get; set; }

        public ParameterValueViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, uint parameterId, uint? unlockCode = null)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _parameterId = parameterId;
            _unlockCode = unlockCode.GetValueOrDefault();
            _renlanixService = physicalDeviceViewModel.RenlanixService;
            // The lookup can return null, for example when the parameter is not in the data
            // definition; OnViewLoaded handles that case.
            DataObject = _renlanixService.DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix((int)parameterId, DataObjectType.Parameter);
        }

        protected override async void OnViewLoaded()
        {
            base.OnViewLoaded();

            // If the parameter is not in the definition, an error is shown and the dialog closes
            // before any read is attempted.
            if (DataObject == null)
            {
                MessageBoxEx.ShowError(SoftwareTexts.T_ServiceError_DataObjNotIncludedInDefinition);
                CloseCancel();
                return;
            }

            // This flag stays set only while the dialog is open, because OnViewClosed clears it.
            DataObject.IgnoreReadOnly = true;
            await _renlanixService.ReadDataObjectAsync(DataObject);
        }

        protected override async void CloseOK()
        {
            AppResponse response;

            // The device info decides the path: devices that support validation get the unlock
            // code, the object id and the value as a string, and all others get a forced write.
            if (_physicalDeviceViewModel.RenlanixDeviceInfoService.IsUnlockCodeValidationSupported)
            {
                response = await _renlanixService.WriteParameterValidationAsync(_unlockCode, (uint)DataObject.ObjectIdNumber, DataObject.ValueAbstract.GetValueAsString());
            }
            else
            {
                response = await _renlanixService.ForceWriteDataObjectAsync(DataObject);
            }

            // The message is shown on either result, and the flow continues to the re-read and the
            // close.
            if (response.Error)
            {
                MessageBoxEx.ShowError(View, response.ServiceProtocol.Error.GetDisplayText(response.ServiceProtocol.ErrorMessage));
            }
            else
            {
                // Both placeholders are filled from the data object after the write.
                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_DeviceConfigViewModel_WriteParameterSuccess.Replace("$DATAOBJECT$", DataObject.ID).Replace("$VALUE$", DataObject.ValueAbstract.DisplayValue));
            }

            // refresh values
            await _renlanixService.ReadDataObjectAsync(DataObject);

            // The dialog closes as OK even when the write failed.
            base.CloseOK();
        }

        /// <summary>
        /// DataObject may be null here. The null case closes the dialog through OnViewLoaded,
        /// and there is then nothing to reset.
        /// </summary>
        protected override void OnViewClosed()
        {
            if (DataObject != null)
                DataObject.IgnoreReadOnly = false;
            base.OnViewClosed();
        }
    }
}
