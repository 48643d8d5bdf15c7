/*
 * Code-behind for the third-party device integration dialog that changes the visible tab when the
 * view model reports a journal double-click. Once the window has loaded, it takes the view model
 * from DataContext and subscribes to its event. Each reported TabItemType is then mapped to a
 * single tab control and index, and the selection is queued on the dispatcher.
 */
using System;
using System.Windows;

using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration
{
    /// <summary>
    /// Interaction logic for ThirdPartyDeviceIntegrationDialog.xaml
    /// </summary>
    public partial class ThirdPartyDeviceIntegrationDialog : CDT2WindowBase
    {
        private ThirdPartyDeviceIntegrationDialogViewModel _vm;

        public ThirdPartyDeviceIntegrationDialog()
        {
            InitializeComponent();

            this.Loaded += OnLoaded;
        }

        /// <summary>
        /// DataContext must hold a ThirdPartyDeviceIntegrationDialogViewModel when the window
        /// loads, because the cast result is dereferenced straight away to attach the handler.
        /// </summary>
        private void OnLoaded( object sender, RoutedEventArgs e )
        {
            _vm = this.DataContext as ThirdPartyDeviceIntegrationDialogViewModel;
            _vm.JournalDoubleClicked += VmOnJournalDoubleClicked;
        }

        /// <summary>
        /// Each case selects exactly one tab. Topology and Proxies pick index 0 or 1 of
        /// FieldbusTopologyProxyTab; the other cases pick a tab inside DeviceDefinitionControl. For
        /// example, Read2Ind selects index 1 of ProxyTab and Read selects index 0 of
        /// ReadIndicationsTab, without touching the enclosing tab. BeginInvoke queues the change so
        /// it runs later on the UI thread rather than inside the event call.
        /// </summary>
        private void VmOnJournalDoubleClicked( object sender, JournalDoubleClickInfo e )
        {
            switch ( e.TabItemType )
            {
                case TabItemType.Topology:
                    Dispatcher.BeginInvoke( new Action( () => { FieldbusTopologyProxyTab.SelectedIndex = 0; } ) );
                    break;

                case TabItemType.Proxies:
                    Dispatcher.BeginInvoke( new Action( () => { FieldbusTopologyProxyTab.SelectedIndex = 1; } ) );
                    break;

                case TabItemType.BasicInfo:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.ProxyTab.SelectedIndex = 0; } ) );
                    break;

                case TabItemType.Read2Ind:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.ProxyTab.SelectedIndex = 1; } ) );
                    break;

                case TabItemType.Read:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.ReadIndicationsTab.SelectedIndex = 0; } ) );
                    break;

                case TabItemType.Indications:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.ReadIndicationsTab.SelectedIndex = 1; } ) );
                    break;

                case TabItemType.SingleBitIndications:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.IndicationsTab.SelectedIndex = 0; } ) );
                    break;

                case TabItemType.NumericIndications:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.IndicationsTab.SelectedIndex = 1; } ) );
                    break;

                case TabItemType.Write2Cmd:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.ProxyTab.SelectedIndex = 2; } ) );
                    break;

                case TabItemType.Write:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.WriteCommandsTab.SelectedIndex = 0; } ) );
                    break;

                case TabItemType.Commands:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.WriteCommandsTab.SelectedIndex = 1; } ) );
                    break;

                case TabItemType.SingleBitCommands:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.CommandsTab.SelectedIndex = 0; } ) );
                    break;

                case TabItemType.NumericCommands:
                    Dispatcher.BeginInvoke( new Action( () => { DeviceDefinitionControl.CommandsTab.SelectedIndex = 1; } ) );
                    break;

                // Undefined changes no tab.
                case TabItemType.Undefined:

                    break;

                // Any value outside the listed cases throws ArgumentOutOfRangeException, with the
                // whole event info passed as the actual value.
                default:
                    throw new ArgumentOutOfRangeException( "e", e, null );
            }
        }
    }
}
