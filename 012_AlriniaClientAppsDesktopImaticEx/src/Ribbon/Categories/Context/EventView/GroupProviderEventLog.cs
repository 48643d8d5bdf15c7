/*
 * Ribbon group that reads the event log and hosts the event count control. Both items are taken
 * from, or bound to, the shared event view model.
 */
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.EventView
{
    public class GroupProviderEventLog : GroupProviderEventViewBase
    {
        /// <summary>
        /// Hides the base class's protected field of the same name. The constructor assigns both
        /// fields the same instance, so code in either class sees one view model.
        /// </summary>
        private new EventViewViewModel _eventVm;
        /// <summary>
        /// Assigned inside the list initializer in CreateItems, so it holds the button from the
        /// most recent call.
        /// </summary>
        private ItemButton _refreshButton;

        public GroupProviderEventLog(EventViewViewModel eventVm) : base(eventVm)
        {
            _eventVm = eventVm;
        }

        protected override string GetNameTextId()
        {
            return nameof(SoftwareTexts.T_Ribbon_EventView);
        }

        /// <summary>
        /// Returns two items in a fixed order. First comes a refresh button bound to
        /// ReadEventLogCmd. Second comes the view model's own EventCountItemNumeric, which means
        /// the ribbon hosts that control but the view model creates and owns it.
        /// </summary>
        protected override System.Collections.Generic.List<ItemBase> CreateItems()
        {
            return new System.Collections.Generic.List<ItemBase>
            {
                (_refreshButton = new ItemButton(command: _eventVm.ReadEventLogCmd,
                                                 displayTextId: nameof(SoftwareTexts.T_Ribbon_Parameter_Read), smallImage: Modules.ViewTemplates.FX.View.Resources.Drawings.PackIcon(MaterialDesignThemes.Wpf.PackIconKind.TableRefresh))),
                _eventVm.EventCountItemNumeric
            };
        }
    }
}
