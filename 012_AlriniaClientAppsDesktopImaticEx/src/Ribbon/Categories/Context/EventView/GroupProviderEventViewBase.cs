/*
 * Abstract base for event view ribbon groups. It stores the shared event view model in a protected
 * field for subclasses to bind their items to.
 */
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.EventView
{
    public abstract class GroupProviderEventViewBase: GroupProvider
    {
        protected readonly EventViewViewModel _eventVm;

        protected GroupProviderEventViewBase(EventViewViewModel eventVm)
        {
            _eventVm = eventVm;
        }
    }
}
