/*
 * Builds the help menu items from a subclass and exposes them as an observable collection. Init
 * replaces the whole collection, which raises one change notification for HelpMenuItems.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public abstract class HelpMenuProviderBase : Provider
    {
        private ObservableCollection<HelpMenuItem> _helpMenuItems;

        /// <summary>
        /// Must return a List of Menu Items
        /// </summary>
        /// <returns></returns>
        protected abstract List<HelpMenuItem> CreateMenuItems();

        public ObservableCollection<HelpMenuItem> HelpMenuItems
        {
            get => _helpMenuItems;
            private set
            {
                // Only reference identity is checked, so every newly built collection counts as a
                // change.
                if (ReferenceEquals(value, _helpMenuItems)) return;
                _helpMenuItems = value;
                this.RaisePropertyChanged(nameof(HelpMenuItems));
            }
        }

        public override void Init()
        {
            var helpMenuItems = CreateMenuItems();
            // The returned list is copied; later changes to it do not show. A null list makes the
            // ObservableCollection constructor throw ArgumentNullException.
            HelpMenuItems = new ObservableCollection<HelpMenuItem>(helpMenuItems);
        }
    }
}
