/*
 * Reports usage statistics for the print preview window. On Loaded it requires a
 * PrintPreviewViewModel as DataContext, keeps it, and sends an opened event. On Closed it sends a
 * closed event for the same view kind and window Guid, so the two events pair up. It also
 * implements INotifyPropertyChanged with a SetField helper.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views
{
    public partial class PrintPreviewWindow : CDT2WindowBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned in OnLoaded and read again in OnClosed to choose the view kind.
        /// </summary>
        private PrintPreviewViewModel _vm;

        public PrintPreviewWindow()
        {
            this.InitializeComponent();

            this.Loaded += this.OnLoaded;
            this.Closed += this.OnClosed;
        }

        private void OnClosed(object sender, System.EventArgs e)
        {
            // The view kind follows ExtendedPrintPreview exactly as on load, and false marks the
            // window as closed.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(this._vm.ExtendedPrintPreview ? AlriniaView.PrintPreviewExtended : AlriniaView.PrintPreview, this.Guid.ToString(), false));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // DataContext must already be a PrintPreviewViewModel when the window loads; anything
            // else throws InvalidOperationException.
            this._vm = this.DataContext as PrintPreviewViewModel;
            if (this._vm == null)
            {
                throw new System.InvalidOperationException("PrintPreviewViewModel expected");
            }

            // True marks the window as opened.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(this._vm.ExtendedPrintPreview ? AlriniaView.PrintPreviewExtended : AlriniaView.PrintPreview, this.Guid.ToString(), true));

        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the default comparer finds the values equal.
        /// Otherwise it stores the value and raises PropertyChanged with the calling property's
        /// name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        #endregion
    }
}
