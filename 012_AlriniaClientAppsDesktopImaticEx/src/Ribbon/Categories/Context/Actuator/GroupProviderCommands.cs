/*
 * Builds the commands ribbon group for an actuator. It holds at most one button, for switching the
 * operation mode, and that button appears only when the Imatic data definition provides an
 * operation-mode entry.
 */
using System.Collections.Generic;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderCommands(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator) 
{
    protected override string GetNameTextId()
    {
        return "T_Ribbon_Commandos";
    }

    protected override List<ItemBase> CreateItems()
    {
        List<ItemBase> itemList = [];

        // The facade is cast directly, so a facade of another type throws InvalidCastException.
        // When OperationModeRaw is null, the group gets an empty item list.
        if (((ImaticDataDefinitionFacade)ActuatorViewModel.DataDefinitionViewModel.Facade).OperationModeRaw != null)
        {
            itemList.Add(CreateSwitchOperationModeBtn());
        }

        return itemList;
    }

    /// <summary>
    /// The button is bound to StartVirtualOperationModeSwitchCommand of the command service and
    /// uses a toggle icon.
    /// </summary>
    private ItemButton CreateSwitchOperationModeBtn()
    {
        ItemButton itemButton = new (
                "T_Ribbon_OperationMode",
                CenterPanelActuator.ActuatorViewModel.ActuatorCommandService.StartVirtualOperationModeSwitchCommand,
                Drawings.PackIcon(PackIconKind.Toggle));
        return itemButton;
    }
}
