/*
 * Builds the controls ribbon group for an actuator. It always has a remote-control button bound to
 * the command service, plus a fault-acknowledge button when the Imatic data definition exposes a
 * fault-acknowledge entry. The acknowledge button writes directly to that entry and is enabled
 * only while connected with a user level above 1.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System.Reactive.Linq;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Facade;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderControl(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator)
{
    private ItemButton _remoteControlItemButton;
    private ItemButton _faultAcknowledgeItemButton;

    protected override string GetNameTextId()
    {
        return "T_ProductKey_Controls_3523";
    }

    protected override List<ItemBase> CreateItems()
    {
        _remoteControlItemButton = new ItemButton(
            "T_RemoteControlDialog_RemoteOperation_309",
            ActuatorViewModel.ActuatorCommandService.StartRemoteControlCommand,
            Drawings.PackIcon(PackIconKind.RemoteDesktop));

        List<ItemBase> itemList =
        [
            _remoteControlItemButton,
        ];

        // The facade is cast without a type check. A null FaultAcknowledge leaves the group with
        // only the remote-control button.
        if (((ImaticDataDefinitionFacade)ActuatorViewModel.DataDefinitionViewModel.Facade).FaultAcknowledge != null)
        {
            itemList.Add(CreateFaultAcknowledgeBtn());
        }

        return itemList;
    }

    /// <summary>
    /// Can-execute is recomputed whenever the connection flag or the latest actuator's user level
    /// changes. For example, connected with level 1 gives false and connected with level 2 gives
    /// true. The results are delivered on the main-thread scheduler.
    /// </summary>
    private ItemButton CreateFaultAcknowledgeBtn()
    {
        _faultAcknowledgeItemButton = new ItemButton(
            "T_FaultAcknowledge",
            ReactiveCommand.CreateFromTask(async () =>
            {
                var imaticDataDefinitionFacade = (ImaticDataDefinitionFacade)ActuatorViewModel.DataDefinitionViewModel.Facade;

                // Acknowledging sets the value to "1" and then sends it with WriteValueAsync, so
                // the value must be set before the awaited write.
                imaticDataDefinitionFacade.FaultAcknowledge.ValueAbstract.SetValueBase("1");
                await imaticDataDefinitionFacade.FaultAcknowledge.WriteValueAsync();
            }, ActuatorViewModel.IsConnectedObs.GetSubject("CreateFaultAcknowledgeBtn")
                .CombineLatest(
                    Observable.Switch(ActuatorViewModel.ActuatorSubject.GetSubject("CreateFaultAcknowledgeBtn")
                        .Select(x => x.Authorization.CurrentUserLevelObs)),
                    (connected, userLevel) => connected && userLevel.Level > 1)
                .Do(x =>
                {
                })
                .ObserveOn(MainThreadHelper.MainThreadScheduler)),
            Drawings.PackIcon(PackIconKind.ErrorRemoveOne));

        return _faultAcknowledgeItemButton;
    }
}
