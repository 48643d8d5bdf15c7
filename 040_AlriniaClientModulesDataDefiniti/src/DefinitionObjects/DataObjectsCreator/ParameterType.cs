/*
 * Internal bit-valued enum of parameter categories; each member occupies a distinct single bit.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    enum ParameterType : uint
    {
        Application = 0x00000001,
        Configuration = 0x00000040,
        Information = 0x00000080
    }
}
