/*
 * Decides whether remote control may be taken over on the device and, if so, requests it. The
 * method refreshes the service operation mode, reads the selector switch position and only
 * proceeds when the two agree. Any mismatch or a failed move request returns false, with an
 * optional error message box for the given owner window.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        private async Task<bool> IsRemoteControlAvailableOnDeviceSwitchesAsync(bool showMessages, Window messageboxOwner)
        {
            // The mode is refreshed before its value is read below, so the check uses the current
            // device setting rather than a cached one.
            if (this.ServiceOperationMode != null)
            {
                await this.ServiceOperationMode.ReadValueAsync();
            }

            var result = await this.RenlanixService.ReadDataObjectAsync(DataObjectHelper.GetIdentifier(ProcDataId.DriveMeasurand_Selection_switch_position_state));

            ServiceMode serviceMode;
            // A missing mode value counts as Deactivated, which always fails the check below.
            if (this.ServiceOperationMode?.Value.ValueBase != null)
            {
                // Values above 2 throw instead of being cast to an undefined ServiceMode.
                if (this.ServiceOperationMode?.Value.ValueBase > 2)
                {
                    throw new InvalidOperationException($"Invalid ServiceMode value: {this.ServiceOperationMode?.Value.ValueBase}");
                }
                serviceMode = (ServiceMode)this.ServiceOperationMode?.Value.ValueBase.Value;
            }
            else
            {
                serviceMode = ServiceMode.Deactivated;
            }

            // Convert.ToUInt16 throws if the read value is out of ushort range or not convertible.
            var switchMode = (SwitchPositionType)Convert.ToUInt16(result.Value);


            // Passes only for LocalOnly with the switch at Local, or LocalOrRemote with the switch
            // at Local or Remote. For example, LocalOrRemote with Remote passes, while LocalOnly
            // with Remote fails.
            if ((serviceMode != ServiceMode.LocalOnly || switchMode != SwitchPositionType.Local) &&
                (serviceMode != ServiceMode.LocalOrRemote || (switchMode != SwitchPositionType.Local && switchMode != SwitchPositionType.Remote)))
            {
                if (showMessages)
                    switch (serviceMode)
                    {
                        case ServiceMode.LocalOnly:
                            MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.T_RemoteControl_SelectorSwitchMustBeInPositionLocal);
                            break;
                        case ServiceMode.LocalOrRemote:
                            MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.T_RemoteControl_SelectorSwitchMustBeInPositionLocalOrRemote);
                            break;
                        case ServiceMode.Deactivated:
                            MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.T_RemoteControl_TakeControlWasPreventedByDriveConfiguration);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                return false;
            }

            // The move request is sent only after the switch check has passed.
            var appResponse = await this.RenlanixService.WriteMoveRequestAsync();
            if (appResponse.Error)
            {
                if (showMessages)
                {
                    MessageBoxEx.Show(
                        messageboxOwner, 
                        SoftwareTexts.T_RemoteControlDialogViewModel_DuringTakeOverControlAnErrorOccurred + "\n\n " + appResponse.ErrorMessageId,
                        SoftwareTexts.T_Error, 
                        MessageBoxButton.OK, 
                        MessageBoxImage.Hand);
                }

                // Clearing busy and forcing a requery lets command CanExecute states update after
                // the failure. The success path leaves IsBusy unchanged.
                this.IsBusy = false;
                CommandManager.InvalidateRequerySuggested();
                return false;
            }

            return true;
        }
    }
}
