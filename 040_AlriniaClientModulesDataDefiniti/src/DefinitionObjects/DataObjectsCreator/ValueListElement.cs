namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    /// <summary>
    /// One entry of the value list in the data-object file: Value, TextId, RuleId and control-system
    /// type, written as four ushorts (8 bytes).
    /// </summary>
    public class ValueListElement
    {
        public ushort Value { get; set; }

        public ushort TextId { get; set; }

        public ushort RuleId { get; set; }

        public ushort TypeCtrlSys { get; set; }
    }

    /// <summary>
    /// A value list entry whose value names a data object (for example "PZD_12"); only these are
    /// listed, sorted by object number, in the log file.
    /// </summary>
    public class ValueListElementWithId : ValueListElement
    {
        public string ObjectId { get; set; }
    }
}
