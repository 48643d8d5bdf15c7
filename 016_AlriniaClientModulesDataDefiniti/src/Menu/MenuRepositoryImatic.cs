/*
 * Creates a menu repository from a root folder and indexes each item in its AllChildren by Id.
 * ToDictionary throws if two items share an Id, so Ids must be unique within the tree.
 */
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Menu
{
    public class MenuRepositoryImatic : MenuRepository
    {
        public MenuRepositoryImatic(MenuItemFolder rootFolder)
        {
            RootFolder = rootFolder;
            //Dictionary to access menu items/params/folders by ID
            MenuItems = rootFolder.AllChildren.ToDictionary(x => x.Id);
        }
    }
}
