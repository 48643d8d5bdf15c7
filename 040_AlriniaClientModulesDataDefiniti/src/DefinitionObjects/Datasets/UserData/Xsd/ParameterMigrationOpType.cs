namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.UserData.Xsd
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    public enum ParameterMigrationOpType {

        UNDEFINED,

        OPERAND_TYPE_COPY,

        OPERAND_TYPE_MULT,

        OPERAND_TYPE_DIV,

        OPERAND_TYPE_OFFSET,

        OPERAND_TYPE_LIST,
    }
}
