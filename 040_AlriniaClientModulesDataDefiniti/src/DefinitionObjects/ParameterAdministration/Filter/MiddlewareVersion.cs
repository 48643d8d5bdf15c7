/*
 * Enum with Old as 0 and New as 1, so Old is the default value.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Filter
{
    public enum MiddlewareVersion
    {
        Old = 0,
        New = 1
    }
}
