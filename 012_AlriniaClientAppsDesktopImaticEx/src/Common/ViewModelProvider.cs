/*
 * Lazily created singleton that holds the two connector view models. Both properties start null
 * and keep whatever is assigned through their public setters.
 */
using Alrinia.Client.Modules.Actuators.FX.View;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.PlainDeviceConnector;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common
{
    public class ViewModelProvider
    {
        private static ViewModelProvider _instance;

        public static ViewModelProvider Instance => _instance ?? (_instance = new ViewModelProvider());

        public ActuatorConnectorViewModel ActuatorConnectorViewModel { get; set; }

        public PlainDeviceConnectorViewModel PlainDeviceConnectorViewModel { get; set; }

        private ViewModelProvider()
        {
        }
    }
}
