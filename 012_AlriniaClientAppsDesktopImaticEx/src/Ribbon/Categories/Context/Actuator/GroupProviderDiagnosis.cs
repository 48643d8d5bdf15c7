/*
 * Builds the diagnosis ribbon group with three buttons, for process data, status interface and
 * event view. Each button is bound to a start command of the actuator's command service and has
 * its own icon.
 */
using System.Collections.Generic;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderDiagnosis(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator)
{
    protected override string GetNameTextId()
    {
        return "DeviceStatusTitle";
    }

    protected override List<ItemBase> CreateItems()
    {
       // The buttons are returned in a fixed order: process data, then status interface, then
       // event view.
       return
       [
           CreateProcessDataBtn(),
           CreateStatusInterfaceBtn(),
           CreateEventViewBtn()
       ];
    }

    /// <summary>
    /// Unlike the other two factories, this one is typed to return ItemButton. All three create a
    /// new button on each call.
    /// </summary>
    private ItemButton CreateProcessDataBtn()
    {
        return new ItemButton(
            "T_MonitoringDialog_ProcessData_214",
            CenterPanelActuator.ActuatorViewModel.ActuatorCommandService.StartProcessDataCommand,
            Drawings.PackIcon(PackIconKind.EyeRemoveOutline));
    }
    private ItemBase CreateStatusInterfaceBtn()
    {
        return new ItemButton(
            "T_Ribbon_StatusInterface",
            CenterPanelActuator.ActuatorViewModel.ActuatorCommandService.StartStatusInterfaceCommand,
            Drawings.PackIcon(PackIconKind.FlagCheckeredOutline));
    }

    private ItemBase CreateEventViewBtn()
    {
        return new ItemButton(
            "T_Ribbon_EventView",
            CenterPanelActuator.ActuatorViewModel.ActuatorCommandService.StartEventViewCommand,
            Drawings.PackIcon(PackIconKind.EventNote));
    }
}
