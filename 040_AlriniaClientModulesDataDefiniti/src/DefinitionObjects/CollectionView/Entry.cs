/*
 * Holds one collection view entry; Size is the fixed 10-byte record length used for entry offsets
 * and ViewList sizes.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    public class Entry
    {
        private const ushort SizeOfEntry = 10;

        public ushort LenInBuffer { get; set; }
        public uint ObjectId { get; set; }
        public ushort Type { get; set; }

        public ushort Index { get; set; }

        public ushort Size => SizeOfEntry;
    }
}
