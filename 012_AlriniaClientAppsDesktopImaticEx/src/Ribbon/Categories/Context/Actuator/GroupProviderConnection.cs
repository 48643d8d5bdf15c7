/*
 * Builds a ribbon group holding one button that connects or disconnects the actuator. The button's
 * caption and icons follow the IsConnected stream, and its command follows the connecting and
 * disconnecting streams. Both subscriptions are disposed with the group's CompositeDisposable.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using ReactiveUI;
using System.Windows.Media;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator;

public class GroupProviderConnection(CenterPanelActuator centerPanelActuator) : GroupProviderActuatorBase(centerPanelActuator)
{
    protected override string GetNameTextId()
    {
        // Localization key for this group's caption, handed to the base class.
        return "T_Ribbon_Connection";
    }

    protected override List<ItemBase> CreateItems()
    {
        // The group holds only the connect/disconnect toggle.
        List<ItemBase> itemBaseList =
        [
            CreateConnectDisconnectBtn()
        ];

        return itemBaseList;
    }

    private ItemButton CreateConnectDisconnectBtn()
    {
        // Both captions are built once and swapped on each connection change, so no new objects
        // are created per change.
        TranslatableString connectText = new ("T_Ribbon_Connect", TextType.DynamicText);
        TranslatableString disconnectText = new ("T_Ribbon_Disconnect", TextType.DynamicText);

        ImageSource connectIcon = Drawings.ConnectDrawingImage;
        ImageSource disconnectIcon = Drawings.DisconnectDrawingImage;

        ItemButton connectDisconnectButton = new ();
        // On true the button shows the disconnect caption and icon, and on false the connect ones.
        // Disposing CompositeDisposable stops these updates.
        CenterPanelActuator.ActuatorViewModel.IsConnectedObs.GetSubject(nameof(CreateConnectDisconnectBtn))
            .Subscribe(x =>
            {
                connectDisconnectButton.DisplayText = x ? disconnectText : connectText;
                connectDisconnectButton.SmallImage = x ? disconnectIcon : connectIcon;
                connectDisconnectButton.LargeImage = x ? disconnectIcon : connectIcon;
            })
            .DisposeWith(CompositeDisposable);
        // When connected, the command disconnects; otherwise it tries ReconnectAsync. The command
        // is enabled only when the latest connecting and disconnecting values are both false, so
        // connecting=true with disconnecting=false disables it. CombineLatest produces no value
        // until both streams have emitted.
        connectDisconnectButton.Command = ReactiveCommand.Create(async () =>
            {
                if (CenterPanelActuator.ActuatorViewModel.IsConnected)
                {
                    await CenterPanelActuator.ActuatorViewModel.DisconnectAsync();
                }
                else if(!await CenterPanelActuator.ActuatorViewModel.ReconnectAsync() && !CenterPanelActuator.ActuatorViewModel.ConnectingCancelled)
                {
                    // The error appears only when the reconnect returns false and
                    // ConnectingCancelled is false. A cancelled attempt therefore shows no error.
                    MessageBoxEx.ShowError(System.Windows.Application.Current.MainWindow, SoftwareTexts.T_ReconnectionNotSuccessful);
                }
            }, 
            CenterPanelActuator.ActuatorViewModel.ConnectingObs.GetSubject(nameof(CreateConnectDisconnectBtn))
                .CombineLatest(CenterPanelActuator.ActuatorViewModel.DisconnectingObs.GetSubject(nameof(CreateConnectDisconnectBtn)),
                (connecting, disconnecting) => !connecting && !disconnecting))
            .DisposeWith(CompositeDisposable);
        return connectDisconnectButton;
    }
}
