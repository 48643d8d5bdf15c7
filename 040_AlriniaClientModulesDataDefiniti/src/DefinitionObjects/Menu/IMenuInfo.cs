/*
 * Interface that exposes a list of menu name strings through GetMenuNames.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuInfo
    {
        IList<string> GetMenuNames();
    }
}
