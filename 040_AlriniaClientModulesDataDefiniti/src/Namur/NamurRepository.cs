/*
 * Builds, from a dataset's Namur definition, a list of group event triggers and a lookup from
 * group signal numbers to process-data identifiers. Create constructs the repository and loads
 * both collections in one step, so callers only see filled data. If the dataset has no group
 * signal mapping, a built-in table of 32 entries fills the lookup instead. GetDataObjectId then
 * resolves a signal number through that lookup.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Namur
{
    /// <summary>
    /// One trigger is made for each NamurData entry. Id takes the entry's ProcDataId, and
    /// GroupSignals takes the entry's GroupSignalId list.
    /// </summary>
    public class GroupEventTrigger
    {
        public string Id { get; set; }
        public bool Inversion { get; set; }
        public uint ChangeTo { get; set; }
        public IList<uint> GroupSignals { get; set; }
    }

    public class NamurRepository : IDisposable
    {
        private readonly Dataset _dataset;

        /// <summary>
        /// Keys are group signal numbers. Dictionary.Add throws on a repeated key, so a mapping
        /// that lists the same GroupSignalId twice makes Load throw.
        /// </summary>
        private Dictionary<uint, string> _signalMapping { get; } = new Dictionary<uint, string>();

        public List<GroupEventTrigger> GroupEvtTriggerList { get; } = new List<GroupEventTrigger>();

        private NamurRepository(Dataset dataset)
        {
            _dataset = dataset;
        }

        /// <summary>
        /// Load reads dataset.NamurDefinition without a null check, so the dataset must carry a
        /// Namur definition.
        /// </summary>
        public static NamurRepository Create(Dataset dataset)
        {
            var namurRepository = new NamurRepository(dataset);
            namurRepository.Load();

            return namurRepository;
        }

        /// <summary>
        /// TryGetValue leaves procDataId as null when the number is not mapped, so unknown numbers
        /// return null rather than throwing.
        /// </summary>
        public string GetDataObjectId(uint id)
        {
            _signalMapping.TryGetValue(id, out var procDataId);
            return procDataId;
        }

        public void Dispose()
        {
        }

        private void Load()
        {
            foreach (var ct in _dataset.NamurDefinition.NamurData)
            {
                var groupEvtTrigger = new GroupEventTrigger()
                {
                    ChangeTo = ct.ChangeTo,
                    Id = ct.ProcDataId,
                    GroupSignals = ct.GroupSignalId,
                    Inversion = ct.Inversion
                };

                GroupEvtTriggerList.Add(groupEvtTrigger);
            }

            // The fallback is used only when the mapping is null. An empty but non-null mapping
            // leaves the lookup empty. The fallback's ushort keys widen to uint implicitly when
            // they are added.
            if (_dataset.NamurDefinition.GroupSignalMapping == null)
            {
                foreach (var kvp in CollectivDeclarationIdDictionary)
                {
                    _signalMapping.Add(kvp.Key, kvp.Value);
                }
            }
            else
            {
                foreach (var ct in _dataset.NamurDefinition.GroupSignalMapping)
                {
                    _signalMapping.Add(ct.GroupSignalId, ct.ProcDataId);
                }
            }
        }

        /// <summary>
        /// Keys run from 0x0001 to 0x0020. The last eight keys map to identifiers in descending
        /// order.
        /// </summary>
        private static readonly IDictionary<ushort, string> CollectivDeclarationIdDictionary
            = new Dictionary<ushort, string>
            {
                { 0x0001, "PZD_77" },
                { 0x0002, "PZD_78" },
                { 0x0003, "PZD_79" },
                { 0x0004, "PZD_80" },
                { 0x0005, "PZD_81" },
                { 0x0006, "PZD_82" },
                { 0x0007, "PZD_83" },
                { 0x0008, "PZD_84" },
                { 0x0009, "PZD_85" },
                { 0x000A, "PZD_86" },
                { 0x000B, "PZD_87" },
                { 0x000C, "PZD_88" },
                { 0x000D, "PZD_89" },
                { 0x000E, "PZD_90" },
                { 0x000F, "PZD_91" },
                { 0x0010, "PZD_92" },
                { 0x0011, "PZD_93" },
                { 0x0012, "PZD_94" },
                { 0x0013, "PZD_95" },
                { 0x0014, "PZD_96" },
                { 0x0015, "PZD_97" },
                { 0x0016, "PZD_98" },
                { 0x0017, "PZD_99" },
                { 0x0018, "PZD_100" },
                { 0x0019, "PZD_108" },
                { 0x001A, "PZD_107" },
                { 0x001B, "PZD_106" },
                { 0x001C, "PZD_105" },
                { 0x001D, "PZD_104" },
                { 0x001E, "PZD_103" },
                { 0x001F, "PZD_102" },
                { 0x0020, "PZD_101" }
            };
    }
}
