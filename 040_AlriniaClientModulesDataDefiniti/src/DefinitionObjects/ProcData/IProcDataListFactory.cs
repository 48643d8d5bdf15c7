/*
 * Interface for a factory that creates a ProcDataList with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ProcData
{
    public interface IProcDataListFactory
    {
        ProcDataList Create();
    }
}
