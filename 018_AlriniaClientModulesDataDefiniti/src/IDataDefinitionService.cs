/*
 * Disposable service exposing the data object repository, the menu repository and the facade of a
 * loaded data definition. It also exposes the loaded version and a settable data origin text.
 */
using System;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base
{
    public interface IDataDefinitionService : IDisposable
    {
        DataObjectRepository DataObjectRepository { get; }

        MenuRepository MenuRepository { get; }

        DataDefinitionFacade DataDefinitionFacade { get; }

        string LoadedVersion { get; }

        string DataOrigin { get; set; }
    }
}
