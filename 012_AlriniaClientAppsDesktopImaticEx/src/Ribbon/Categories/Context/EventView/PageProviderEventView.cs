/*
 * Event view ribbon page holding two groups that share one view model: the file export group and
 * the event log group.
 */
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.EventView
{
    public class PageProviderEventView : PageProvider
    {
        private readonly EventViewViewModel _eventVm;

        public PageProviderEventView(EventViewViewModel eventVm)
        {
            _eventVm = eventVm;
        }

        protected override string GetNameTextId()
        {
            // Gives the name text id as a string literal, unlike the groups, which use nameof on
            // SoftwareTexts.
            return "T_Ribbon_EventView";
        }

        /// <summary>
        /// The list order sets the order of the groups on the page: file export comes first, then
        /// the event log.
        /// </summary>
        protected override System.Collections.Generic.List<GroupProvider> CreateGroupProviders()
        {
            return new System.Collections.Generic.List<GroupProvider>
            {
                new GroupProviderFile(_eventVm),
                new GroupProviderEventLog(_eventVm)
            };
        }
    }
}
