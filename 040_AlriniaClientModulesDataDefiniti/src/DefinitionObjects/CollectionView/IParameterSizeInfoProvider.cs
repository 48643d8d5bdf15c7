/*
 * Interface that maps a parameter id string to a 16-bit size value.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    public interface IParameterSizeInfoProvider
    {
        UInt16 GetParameterSize(String parameterId);
    }
}
