/*
 * Builds a ribbon group with a list of the device levels the authorization view model offers. The
 * list is read-only while the actuator is disconnected. Picking a level triggers a login through
 * LoginOnPick, which uses AskPinAsync for the PIN and ShowRefusal when the login is refused. Both
 * subscriptions are disposed with the group's CompositeDisposable.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Threading.Tasks;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PinInput;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderDeviceLevel(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator)
{
    protected override string GetNameTextId()
    {
        return "T_Ribbon_DeviceLevel";
    }

    protected override List<ItemBase> CreateItems()
    {
        // The list shows AvailableDeviceLevels from the authorization view model.
        ItemList userLevelList = new (null, ActuatorViewModel.AuthorizationViewModel.AvailableDeviceLevels, false);

        // Connected=false makes the list read-only, so levels can only be picked while connected.
        ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateItems))
            .Subscribe(x => userLevelList.IsReadOnly = !x)
            .DisposeWith(CompositeDisposable);

        // Picking another level asks for its PIN and logs in to it.
        ActuatorViewModel.AuthorizationViewModel.LoginOnPick(AskPinAsync, ShowRefusal)
            .DisposeWith(CompositeDisposable);

        // The group holds only this list.
        return [userLevelList];
    }

    /// <summary>
    /// The PIN dialog opens once the pick is through; null when it is closed without confirming.
    /// </summary>
    private static async Task<string> AskPinAsync()
    {
        var pinInputViewModel = new PinInputViewModel();
        // A false result from the modal window yields null.
        if (!await WindowHelper.ShowWindowModalAsync(MainViewModelBase.MainView, new PinInputWindow(), pinInputViewModel, ""))
            return null;

        // The PIN typed into the dialog's view model is returned after confirmation.
        return pinInputViewModel.PinEntered;
    }

    private static void ShowRefusal(LoginResult result)
    {
        // A dynamic-code result shows its code as information, and any other refusal shows the
        // invalid-password error.
        if (result is LoginResultDynamicCode dynamicCode)
            MessageBoxEx.ShowInfo(dynamicCode.Code);
        else
            MessageBoxEx.ShowError(SoftwareTexts.T_LoginDialog_InvalidPassword_301);
    }
}
