/*
 * Reports usage of the ERP download window to the statistics logger. A ViewUsageEvent is sent when
 * the window loads and again when it closes, both tagged with the window's Guid as text.
 */
using System;
using System.Windows;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Download;

/// <summary>
/// Interaction logic for <see cref="ERPDownloadWindow"/> class.
/// </summary>
public partial class ERPDownloadWindow
    : CDT2WindowBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ERPDownloadWindow"/> class.
    /// </summary>
    public ERPDownloadWindow()
    {
        this.InitializeComponent();

        this.Loaded += this.OnLoaded;
        this.Closed += this.OnClosed;
    }

    private void OnClosed(object sender, EventArgs e)
    {
        // The false flag marks the closing event. It is paired through the same Guid text with the
        // true event sent on load.
        AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ERPDownloadDataWindow, this.Guid.ToString(), false));
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded can occur more than once in a window's lifetime, and each occurrence sends
        // another opening event. Closed occurs once.
        AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ERPDownloadDataWindow, this.Guid.ToString(), true));
    }
}
