/*
 * Pairs one object id with its text id before they become dictionary entries.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    internal class ObjectIdToTextId
    {
        public ushort ObjectId { get; set; }
        public ushort TextId { get; set; }
    }
}
