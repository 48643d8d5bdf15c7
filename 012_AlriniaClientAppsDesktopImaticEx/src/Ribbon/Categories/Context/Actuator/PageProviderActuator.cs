/*
 * Assembles the ribbon page for a selected actuator by passing the same CenterPanelActuator to
 * each of seven group providers. They are listed in a fixed order: connection, asset management,
 * device level, control, commands, diagnosis and service.
 */
using System.Collections.Generic;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.Actuator
{
    public class PageProviderActuator : PageProvider
    {
        private readonly CenterPanelActuator _centerPanelActuator;

        public PageProviderActuator(CenterPanelActuator centerPanelActuator)
        {
            _centerPanelActuator = centerPanelActuator;
        }

        protected override string GetNameTextId()
        {
            return "Device";
        }

        protected override List<GroupProvider> CreateGroupProviders()
        {
            // A new list of providers is built on each call. GroupProviderService comes last and
            // returns no items unless the actuator is an Imatic one in the manufacturer or service
            // edition.
            return new List<GroupProvider>
            {
                new GroupProviderConnection(_centerPanelActuator),
                new GroupProviderAssetManagement(_centerPanelActuator),
                new GroupProviderDeviceLevel(_centerPanelActuator),
                new GroupProviderControl(_centerPanelActuator),
                new GroupProviderCommands(_centerPanelActuator),
                new GroupProviderDiagnosis(_centerPanelActuator),
                new GroupProviderService(_centerPanelActuator)
            };
        }
    }
}
