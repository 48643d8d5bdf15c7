/*
 * Interface whose Find maps an int slaveParameterId to a 16-bit result.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterConfiguration
{
    public interface IParameterDataDefinition
    {
        ushort Find(int slaveParameterId);
    }
}
