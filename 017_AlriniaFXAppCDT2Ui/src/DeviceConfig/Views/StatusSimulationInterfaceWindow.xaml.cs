/*
 * Window that reports its own use to the statistics logger. On load and on close it sends a
 * ViewUsageEvent for StatusSimulationInterfaceWindow carrying Guid.ToString(), with the final flag
 * true when loaded and false when closed.
 */
using System;
using System.Windows;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;

/// <summary>
///     Interaction logic for StatusSimulationInterfaceWindow.xaml
/// </summary>
public partial class StatusSimulationInterfaceWindow : CDT2WindowBase
{
    public StatusSimulationInterfaceWindow()
    {
        InitializeComponent();
        // Both handlers are attached in the constructor, so every Loaded and Closed raised by this
        // instance sends one event.
        Loaded += OnLoaded;
        Closed += OnClosed;
    }

    private void OnClosed(object? sender, EventArgs e)
    {
        AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.StatusSimulationInterfaceWindow, Guid.ToString(), false));
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.StatusSimulationInterfaceWindow, Guid.ToString(), true));
    }
}
