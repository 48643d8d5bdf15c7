/*
 * Holds the three values DataObjectFileWriter writes for each entry of DataObjects: Id, TextId and
 * address.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    public class DataObject : DataObjectComp1
    {
        public ushort Id { get; set; }
        public ushort TextId { get; set; }
        public uint DataObjectsDefinitionAddress { get; set; }
    }
}
