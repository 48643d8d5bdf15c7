/*
 * Interface for a menu info file that holds a 16-bit version and its list of menu items.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuInfoFile
    {
        IList<IMenuItem> MenuItemList { get; }

        ushort Version { get; }
    }
}
