/*
 * A ribbon group: a translated long-text title and an observable list of items filled from the
 * constructor arguments.
 */
using System.Collections.ObjectModel;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using GalaSoft.MvvmLight;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class Group : ViewModelBase
    {
        public TranslatableString DisplayText { get; }
        public ObservableCollection<ItemBase> Items { get; }

        public Group(string displayTextId, params ItemBase[] items)
        {
            DisplayText = new TranslatableString(displayTextId, TextType.LongText);
            // Called with no items, the group gets an empty list; the collection copies the array.
            Items = new ObservableCollection<ItemBase>(items);
        }
    }
}
