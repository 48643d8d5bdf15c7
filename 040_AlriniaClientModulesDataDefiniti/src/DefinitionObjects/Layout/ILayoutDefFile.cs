/*
 * Interface for a layout definition file with a 16-bit version and number, a name, and its
 * layouts.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Layout
{
    public interface ILayoutDefFile
    {
        ushort Version { get; }

        ushort Number { get; }

        string Name { get; }

        IList<ILayout> Layouts { get; }
    }
}
