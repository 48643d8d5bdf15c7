/*
 * 16-bit definition file kinds numbered from 1, so the default value 0 matches no named member.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration
{
    public enum DefinitionFileType : ushort
    {
        Application = 1,
        Config = 2,
        Operating = 3
    }
}
