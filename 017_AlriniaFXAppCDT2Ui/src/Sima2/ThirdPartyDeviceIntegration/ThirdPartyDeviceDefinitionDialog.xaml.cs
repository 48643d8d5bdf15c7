/*
 * Shows a device-definition dialog that, once loaded, listens to its view model's journal
 * double-click event and moves the nested tab controls to the tab named by the event. Each tab
 * type maps to one tab control and one index. The change is queued through the window's Dispatcher
 * rather than applied inside the handler.
 */
using System;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration {
    public partial class ThirdPartyDeviceDefinitionDialog : CDT2WindowBase {
        /// <summary>
        /// The view model is hooked in Loaded rather than here, so DataContext must be set by the
        /// time the window loads.
        /// </summary>
        public ThirdPartyDeviceDefinitionDialog() {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        /// <summary>
        /// Expects DataContext to already be a ThirdPartyDeviceDefinitionDialogViewModel when
        /// Loaded fires, since the cast result is used directly.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            (DataContext as ThirdPartyDeviceDefinitionDialogViewModel)
                .JournalDoubleClicked += VmOnJournalDoubleClicked;
        }

        /// <summary>
        /// Selects exactly one tab per event. For example, Indications sets ReadIndicationsTab to
        /// index 1, and Write2Cmd sets ProxyTab to index 2.
        /// </summary>
        void VmOnJournalDoubleClicked(object sender, JournalDoubleClickInfo e) {
            switch (e.TabItemType) {
                case TabItemType.BasicInfo:
                    // BeginInvoke queues the assignment on the window's dispatcher, so the
                    // selection runs after this handler returns.
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.ProxyTab.SelectedIndex = 0));
                    break;
                // ProxyTab holds the three top-level tabs: BasicInfo at 0, Read2Ind at 1 and
                // Write2Cmd at 2.
                case TabItemType.Read2Ind:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.ProxyTab.SelectedIndex = 1));
                    break;
                case TabItemType.Read:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.ReadIndicationsTab.SelectedIndex =
                                                                                          0));
                    break;
                case TabItemType.Indications:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.ReadIndicationsTab.SelectedIndex =
                                                                                          1));
                    break;
                // IndicationsTab and CommandsTab both put single-bit entries at index 0 and
                // numeric entries at index 1.
                case TabItemType.SingleBitIndications:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.IndicationsTab.SelectedIndex = 0));
                    break;
                case TabItemType.NumericIndications:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.IndicationsTab.SelectedIndex = 1));
                    break;
                case TabItemType.Write2Cmd:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.ProxyTab.SelectedIndex = 2));
                    break;
                case TabItemType.Write:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.WriteCommandsTab.SelectedIndex = 0));
                    break;
                case TabItemType.Commands:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.WriteCommandsTab.SelectedIndex = 1));
                    break;
                case TabItemType.SingleBitCommands:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.CommandsTab.SelectedIndex = 0));
                    break;
                case TabItemType.NumericCommands:
                    Dispatcher.BeginInvoke(
                        new Action(() => DeviceDefinitionControl.CommandsTab.SelectedIndex = 1));
                    break;
                // Undefined leaves every tab selection unchanged.
                case TabItemType.Undefined:
                    break;
                // Any enum value not listed above throws instead of being ignored.
                default:
                    throw new ArgumentOutOfRangeException("e", e, null);
            }
        }
    }
}
