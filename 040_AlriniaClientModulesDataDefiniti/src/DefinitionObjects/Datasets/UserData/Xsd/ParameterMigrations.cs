using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.UserData.Xsd
{
    /// <summary>
    /// Parameter migrations: for a parameter that marks a migration as executed, how old parameter
    /// values are carried over to new parameters.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ParameterMigrations
    {
        [XmlElement("Migration")]
        public ParameterMigration[] Migrations { get; set; }
    }

    public class ParameterMigration
    {
        public string PrmIdMigrationExecuted { get; set; }

        [XmlElement("MigrationElement")]
        public ParameterMigrationElement[] MigrationElements { get; set; }
    }

    public class ParameterMigrationElement
    {
        [XmlElement("OldPrmId")]
        public string[] OldPrmIds { get; set; }

        [XmlElement("NewPrmId")]
        public string[] NewPrmIds { get; set; }

        public ParameterMigrationOpType OpType { get; set; }

        /// <summary>
        /// Operand of the MULT, DIV and OFFSET operations.
        /// </summary>
        public int OpValue { get; set; }

        /// <summary>
        /// Old-to-new value pairs of the LIST operation.
        /// </summary>
        [XmlElement("ValueList")]
        public ParameterMigrationValueList[] ValueList { get; set; }
    }

    public class ParameterMigrationValueList
    {
        [XmlElement("Old")]
        public ParameterMigrationValueListItem[] ValueListElementItemsOld { get; set; }

        [XmlElement("New")]
        public ParameterMigrationValueListItem[] ValueListElementItemsNew { get; set; }
    }

    public class ParameterMigrationValueListItem
    {
        [XmlAttribute]
        public uint Value { get; set; }
    }
}
