/*
 * Context ribbon category for the event view, built around one event view model. That view model
 * flows into its single page and from there into every group on the page.
 */
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.EventView
{
    public class ContextCategoryProviderEventView : ContextCategoryProvider
    {
        private readonly EventViewViewModel _eventVm;

        /// <summary>
        /// Passes true to the base constructor, whereas the actuator category passes false.
        /// </summary>
        public ContextCategoryProviderEventView(EventViewViewModel eventVm) : base(true)
        {
            _eventVm = eventVm;
        }

        /// <summary>
        /// Returns a new one-element list on every call, and the page receives the same view model
        /// instance.
        /// </summary>
        protected override System.Collections.Generic.List<PageProvider> CreatePageProviders()
        {
            return new System.Collections.Generic.List<PageProvider>
            {
                new PageProviderEventView(_eventVm)
            };
        }

        protected override string GetNameTextId()
        {
            return "EventView-Tools";
        }
    }
}
