/*
 * Shows one device status event as a node in a tree view and keeps that node in step with the
 * event's state. The constructor builds one child node for each of the event's active triggers, so
 * it builds the whole subtree at once. A change to the event's State is moved onto the UI
 * dispatcher and updates IsActivated. IsActivated then sets the background brush and the
 * visibility, and a hidden child can make its parent collapse. Expanding or collapsing a node asks
 * RenlanixDeviceStatusService to switch monitoring on or off for the data objects of its children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;
using MoreLinq;
using DeviceStatusEventState = Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus.DeviceStatusEventState;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models;

public class ActuatorStatusItem : TranslatableTreeViewItem, IBusy
{
    private readonly RenlanixDeviceStatusService _renlanixDeviceStatusService;
    
    private bool _isBusy;
    private string _busyMessage;
    /// <summary>
    /// Starts as null. After construction it always holds true or false, because
    /// UpdateActivatedState assigns the result of a comparison.
    /// </summary>
    private bool? _isActivated;
    private TranslatableString _helpText;
    private Brush _backgroundBrush;

    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            if (value == _isBusy) return;
            _isBusy = value;
            OnPropertyChanged();
        }
    }

    public string BusyMessage
    {
        get => _busyMessage;
        set
        {
            if (value == _busyMessage) return;
            _busyMessage = value;
            OnPropertyChanged();
        }
    }

    public bool? IsActivated
    {
        get => _isActivated;
        private set
        {
            // Every real change in activation also recomputes the brush and the visibility, so
            // both always follow the current state.
            if (Equals(value, _isActivated)) return;
            _isActivated = value;
            OnPropertyChanged();

            UpdateBackgroundColor();
            UpdateVisibility();
        }
    }

    public TranslatableString HelpText
    {
        get => _helpText;
        set
        {
            // Compares by reference, so assigning a new TranslatableString instance always raises
            // a notification, even when its content is the same.
            if (ReferenceEquals(value, _helpText)) return;
            _helpText = value;
            OnPropertyChanged();
        }
    }

    public Brush BackgroundBrush
    {
        get => _backgroundBrush;
        set
        {
            if (value == _backgroundBrush) return;
            _backgroundBrush = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// An auto-property, so UpdateVisibility has to raise the change notification itself after it
    /// assigns a new value.
    /// </summary>
    public Visibility Visibility { get; private set; }

    public DeviceStatusEvent DeviceStatusEvent { get; }
    public bool IsTopItem => Parent == null;

    public ActuatorStatusItem(DeviceStatusEvent deviceStatusEvent, TreeViewItemBase parent, RenlanixDeviceStatusService renlanixDeviceStatusService)
    {
        _renlanixDeviceStatusService = renlanixDeviceStatusService;
        Parent = parent;
        DeviceStatusEvent = deviceStatusEvent ?? throw new ArgumentNullException(nameof(deviceStatusEvent));
        DeviceStatusEvent.PropertyChanged += new WeakEventHandler<System.ComponentModel.PropertyChangedEventArgs>(DeviceStatusEventOnPropertyChanged).Handler;
        UpdateActivatedState();
        UpdateBackgroundColor();

        TranslatableString = new TranslatableString(
            deviceStatusEvent.DataObjectId,
            TextType.Name,
            renlanixDeviceStatusService.DataDefinitionService.AlternativeTextType,
            deviceStatusEvent.DataObject.Name);
        HelpText = new TranslatableString(
            deviceStatusEvent.DataObjectId,
            TextType.HelpText,
            renlanixDeviceStatusService.DataDefinitionService.AlternativeTextType);
        
        // A node with no active triggers is a leaf. Its visibility was already set when the
        // IsActivated setter ran during UpdateActivatedState.
        if (deviceStatusEvent.Triggers == null || !deviceStatusEvent.Triggers.Any())
        {
            return;
        }

        var items = new List<TreeViewItemBase>();
        foreach (var child in deviceStatusEvent.Triggers)
        {
            // Recursion: each child is built from an active trigger only, because Triggers filters
            // on IsActiveTrigger, and it takes this node as its parent.
            items.Add(new ActuatorStatusItem(child, this, renlanixDeviceStatusService));
        }
        Children.AddRange(items);
        
        UpdateVisibility();
    }

    public override void Dispose()
    {
        base.Dispose();
        
        DeviceStatusEvent.PropertyChanged -= new WeakEventHandler<System.ComponentModel.PropertyChangedEventArgs>(DeviceStatusEventOnPropertyChanged).Handler;
        
        Children.ForEach(x => x.Dispose());
    }

    /// <summary>
    /// While a monitoring request is still running, further expand or collapse toggles send
    /// nothing. A failed request is logged, and the busy flag is still cleared because the catch
    /// handles every exception.
    /// </summary>
    protected override async void IsExpandedChanged(bool newValue)
    {
        if (IsBusy)
        {
            return;
        }
        IsBusy = true;
        try
        {
            if (newValue)
            {
                await _renlanixDeviceStatusService.MonitorChildrenOnAsync(DeviceStatusEvent);
            }
            else
            {
                await _renlanixDeviceStatusService.MonitorChildrenOffAsync(DeviceStatusEvent);
            }
        }
        catch (Exception e)
        {
            Log.Error("Start/Stop monitoring failed!", e);
        }
        IsBusy = false;
    }

    private void UpdateVisibility()
    {
        // Only a child node is ever hidden. It is hidden only when the user lacks
        // ShowDetailDeviceStatus and IsActivated is exactly false. A top item, or an item whose
        // IsActivated is null, stays visible.
        Visibility = Parent != null && 
                     !ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.ShowDetailDeviceStatus && 
                     IsActivated is false
            ? Visibility.Collapsed
            : Visibility.Visible;
        
        OnPropertyChanged(nameof(Visibility));

        // Lets an expanded parent close itself when this change leaves it with no visible
        // children.
        if (Parent is ActuatorStatusItem item)
        {
            item.CheckIsExpandedState();
        }
    }

    private void CheckIsExpandedState()
    {
        if (!IsExpanded)
        {
            return;
        }
        
        // All returns true for an empty list, so an expanded node with no children is also
        // collapsed. Children can be cast here because only ActuatorStatusItem instances are ever
        // added.
        if(Children.Cast<ActuatorStatusItem>().All(x => x.Visibility == Visibility.Collapsed))
        {
            IsExpanded = false;
        }
    }

    private void DeviceStatusEventOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs evtArgs)
    {
        // Only State changes matter. Other property notifications from the event are ignored.
        if (evtArgs.PropertyName != nameof(DeviceStatusEvent.State))
        {
            return;
        }
        UpdateActivatedState();
    }

    private void UpdateActivatedState()
    {
        // Invoke blocks until the assignment has run on the WPF UI thread. The setter's
        // notifications and its brush and visibility updates therefore run there, whichever thread
        // changed State.
        Application.Current.Dispatcher.Invoke(() =>
        {
            IsActivated = DeviceStatusEvent.State == DeviceStatusEventState.Active;
        });
    }

    private void UpdateBackgroundColor()
    {
        BackgroundBrush = IsTopItem ? Brushes.LightGray : Brushes.Transparent;

        // Only an activated top item gets a colour chosen by its id. For example, an active top
        // item "PZD_85" gets its fixed brush, while an active top item whose id is not listed
        // keeps LightGray.
        if (!IsTopItem || !IsActivated.HasValue || !IsActivated.Value)
        {
            return;
        }
        
        BackgroundBrush = DeviceStatusEvent.DataObjectId switch
        {
            "PZD_79" or
                "PZD_86" or
                "PZD_94" or
                "PZD_100" =>
                new SolidColorBrush(Color.FromArgb(255, 194, 25, 25)),
            "PZD_84" or
                "PZD_80" =>
                new SolidColorBrush(Color.FromArgb(255, 194, 88, 35)),
            "PZD_78" or
                "PZD_83" =>
                new SolidColorBrush(Color.FromArgb(255, 203, 176, 28)),
            "PZD_85" =>
                new SolidColorBrush(Color.FromArgb(255, 23, 124, 170)),
            _ => BackgroundBrush
        };
    }
}
