/*
 * Text categories Device, Help and Software, with Device as the default value.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public enum TextType
    {
        Device,
        Help,
        Software
    }
}
