/*
 * Ribbon group offering a single export action on the event view. Its one button runs the view
 * model's SaveFileAsCmd.
 */
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.EventView;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using MaterialDesignThemes.Wpf;
using ReactiveUI;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Ribbon.Categories.Context.EventView
{
    public class GroupProviderFile : GroupProviderEventViewBase
    {
        /// <summary>
        /// Only forwards the view model to the base class, which stores it in _eventVm.
        /// </summary>
        public GroupProviderFile(EventViewViewModel eventVm) : base(eventVm)
        {
        }

        protected override string GetNameTextId()
        {
            return nameof(SoftwareTexts.T_File);
        }

        /// <summary>
        /// Builds a new one-button list on each call. The label text id is T_Ribbon_ExportCSV and
        /// the icon is the ContentSave pack icon.
        /// </summary>
        protected override System.Collections.Generic.List<ItemBase> CreateItems()
        {
            return new System.Collections.Generic.List<ItemBase>
            {
                new ItemButton(command: _eventVm.SaveFileAsCmd,
                               displayTextId: nameof(SoftwareTexts.T_Ribbon_ExportCSV), smallImage: Drawings.PackIcon(PackIconKind.ContentSave))
            };
        }
    }
}
