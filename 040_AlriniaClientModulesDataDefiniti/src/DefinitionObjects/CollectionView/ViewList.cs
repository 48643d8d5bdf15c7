/*
 * Collects the entries of one collection view and derives from them the byte sizes and buffer
 * totals that CollectionViewDefinitionFileWriter needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.CollectionView
{
    public class ViewList
    {
        private const int SizeOfViewListOffset = 8;
        private readonly IList<Entry> _entryList;

        /// <summary>
        /// Builds a new list sorted by Index on every access; the writer reads it repeatedly inside
        /// its loops.
        /// </summary>
        public IList<Entry> SortedEntryList => _entryList.OrderBy(x => x.Index).ToList();

        public ushort Size
        {
            get
            {
                ushort size = SizeOfViewListOffset;

                foreach (var entry in _entryList)
                {
                    // Each entry adds its 10-byte record plus 2 bytes for its slot in the offset
                    // table, so 3 entries give 8 + 36 = 44.
                    size += (ushort)(entry.Size + 2);
                }

                return size;
            }
        }

        public ushort LenInBuffer
        {
            get
            {
                ushort lenInBuffer = 0;

                foreach (var entry in _entryList)
                {
                    // Total buffer length over all entries; for example, entries of 4 and 2 give
                    // 6.
                    lenInBuffer += entry.LenInBuffer;
                }

                return lenInBuffer;
            }
        }

        public ushort Count => (ushort)_entryList.Count();

        public ushort Index { get; set; }
        public ushort Slot { get; set; }
        public ushort Offset { get; set; }

        public ViewList()
        {
            _entryList = new List<Entry>();
        }

        public void AddEntry(Entry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            _entryList.Add(entry);
        }
    }
}
