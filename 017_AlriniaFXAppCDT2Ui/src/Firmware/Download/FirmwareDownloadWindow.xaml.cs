/*
 * Code-behind for the download window. It expands all grid groups each time the view model reports
 * a freshly read version list. It also supplies a custom sort order for the status column.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using DevExpress.Xpf.Grid;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public partial class FirmwareDownloadWindow
    {
        private FirmwareDownloadViewModel _vm;

        public FirmwareDownloadWindow()
        {
            InitializeComponent();

            DataContextChanged += FirmwareDownloadWindow_DataContextChanged;
        }

        /// <summary>
        /// Hooks VersionsRead on the new view model. When the DataContext is cleared, it unhooks
        /// from the last one.
        /// </summary>
        private void FirmwareDownloadWindow_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (DataContext == null)
            {
                if (_vm != null)
                {
                    this._vm.VersionsRead -= Vm_VersionsRead;
                }
                return;
            }

            _vm = (FirmwareDownloadViewModel)DataContext;
            this._vm.VersionsRead += Vm_VersionsRead;
        }

        private void Vm_VersionsRead(object sender, EventArgs e)
        {
            // Background priority lets the grid take in the new rows first; then all group
            // rows are expanded.
            Dispatcher.Invoke(() => VersionsGrid.ExpandAllGroups(), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Orders the three known statuses as ReleaseForProduction, then ReleaseForService, then
        /// Blocked. Equal states are returned unhandled, leaving the grid's default comparison.
        /// </summary>
        private void DxGrid_OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var state1 = (FirmwareDescriptionStatus)e.Value1;
            var state2 = (FirmwareDescriptionStatus)e.Value2;

            if (state1 == state2)
            {
                return;
            }

            if (state1 == FirmwareDescriptionStatus.Blocked)
            {
                // Blocked sorts after any differing status.
                e.Result = 1;
                e.Handled = true;

                return;
            }

            if (state1 == FirmwareDescriptionStatus.ReleaseForProduction)
            {
                // ReleaseForProduction sorts before any differing status.
                e.Result = -1;
                e.Handled = true;

                return;
            }

            if (state1 == FirmwareDescriptionStatus.ReleaseForService && state2 == FirmwareDescriptionStatus.Blocked)
            {
                e.Result = -1;
                e.Handled = true;

                return;
            }

            if (state1 == FirmwareDescriptionStatus.ReleaseForService && state2 == FirmwareDescriptionStatus.ReleaseForProduction)
            {
                e.Result = 1;
                e.Handled = true;
            }
        }
    }
}
