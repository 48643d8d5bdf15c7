/*
 * Interface for a factory that creates a DataFile and can raise a Warning event carrying
 * MessageEventArgs.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles
{
    public interface IDataFileFactory
    {
        event EventHandler<MessageEventArgs> Warning;

        DataFile Create();
    }
}
