/*
 * Interface that maps a process data id string to a 16-bit size.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    public interface IProcDataSizeInfoProvider
    {
        UInt16 GetProcDataSize(String procDataId);
    }
}
