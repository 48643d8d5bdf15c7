/*
 * Moves an item one place down or up in an ObservableCollection through Move, so a single Move
 * change is raised; an item that is already last or first stays where it is.
 */
using System.Collections.ObjectModel;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    public static class ObservableCollectionExtension<T>
    {
        public static void MoveDown(ObservableCollection<T> collection, T itemToMove)
        {
            int index = collection.IndexOf(itemToMove);
            if (index < collection.Count - 1)
            {
                collection.Move(index, index + 1);
            }
        }

        public static void MoveUp(ObservableCollection<T> collection, T itemToMove)
        {
            int index = collection.IndexOf(itemToMove);
            if (index > 0)
            {
                collection.Move(index, index - 1);
            }
        }
    }
}
