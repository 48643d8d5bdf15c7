/*
 * Builds the device-level ribbon group as a single list of the actuator's available device levels,
 * which is read-only while the actuator is disconnected.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderDeviceLevel(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator)
{
    protected override string GetNameTextId()
    {
        return "T_Ribbon_DeviceLevel";
    }

    protected override List<ItemBase> CreateItems()
    {
        // The items come directly from AvailableDeviceLevels of the authorization view model.
        ItemList userLevelList = new (null, ActuatorViewModel.AuthorizationViewModel.AvailableDeviceLevels, false);

        // The subscription keeps IsReadOnly equal to the negated connection flag and is released
        // through CompositeDisposable.
        ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateItems))
            .Subscribe(x => userLevelList.IsReadOnly = !x)
            .DisposeWith(CompositeDisposable);

        return [userLevelList];
    }
}
