/*
 * Reports when the snapshot analyzer window opens and closes to the statistics logger. The
 * constructor attaches the Loaded and Closed handlers, and each sends a view usage event. Both
 * events carry the window's Guid, so an open event and its close event can be matched. The close
 * handler detaches both handlers before sending.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Views
{
    public partial class SnapshotAnalyzerDialog : CDT2WindowBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Declared with new, so it hides any inherited member of the same name. Because this class
        /// lists INotifyPropertyChanged itself, the interface maps to this event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        
        public SnapshotAnalyzerDialog()
        {
            this.InitializeComponent();

            this.Loaded += OnLoaded;
            this.Closed += OnClosed;
        }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            this.UpdateUsageStatistics(true);
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // After the window has closed, it holds no handlers, so a later Loaded would send no
            // further open event.
            this.Loaded -= OnLoaded;
            this.Closed -= OnClosed;
            UpdateUsageStatistics(false);
        }

        private void UpdateUsageStatistics(bool opened)
        {
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SnapshotAnalyzer, this.Guid.ToString(), opened));
        }
    }
}
