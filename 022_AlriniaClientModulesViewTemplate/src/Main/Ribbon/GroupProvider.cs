/*
 * Builds one ribbon group from a subclass's text id and item list. Init calls both abstract
 * methods and replaces Group with a new instance, raising change notifications.
 */
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Common;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public abstract class GroupProvider : Provider
    {
        private Group _group;

        /// <summary>
        /// Must return a valid translatable TextID.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetNameTextId();

        /// <summary>
        /// Must return a List of Ribbon Items.
        /// </summary>
        /// <returns></returns>
        protected abstract List<ItemBase> CreateItems();

        public Group Group
        {
            get => _group;
            private set
            {
                // Equal groups return early, so no notification is raised.
                if (Equals(_group, value)) return;
                this.RaiseAndSetIfChanged(ref _group, value);
                this.RaisePropertyChanged();
            }
        }

        public override void Init()
        {
            // Arguments run left to right: the text id first, then the items. Each Init call
            // builds a new Group.
            Group = new Group(GetNameTextId(), CreateItems().ToArray());
        }
    }
}
