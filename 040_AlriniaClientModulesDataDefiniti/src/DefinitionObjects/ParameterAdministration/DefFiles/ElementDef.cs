/*
 * Holds one parameter definition as stored in a definition file; SizeOfElementDef gives the byte
 * length of its binary record.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles
{
    public class ElementDef
    {
        /// <summary>
        /// Sums the field widths that DefinitionFileWriter emits: Id 4, eight ushort fields 16, Min
        /// and Max 8, the two check-list ids 4, and DefFlags 4, for 36 bytes.
        /// </summary>
        private const int SsizeOfElementDef = 4 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 4 + 4 + 2 + 2 + 4;

        public static int SizeOfElementDef => SsizeOfElementDef;

        public uint Id { get; private set; }

        /// <summary>
        /// Tag, Tct and ViewTct exist only in memory; the binary record leaves them out, so they do
        /// not count toward SizeOfElementDef.
        /// </summary>
        public string Tag { get; private set; }

        public ushort DataType { get; private set; }

        public ushort TextNumber { get; private set; }

        public ushort ReadLevel { get; private set; }

        public ushort WriteLevel { get; private set; }

        public ushort Unit { get; private set; }

        public ushort ScalFactor { get; private set; }

        public ushort ValueListNumber { get; private set; }

        public ushort Reserved { get; private set; }

        public uint Min { get; private set; }

        public uint Max { get; private set; }

        public ushort CheckListRuleId { get; private set; }

        public ushort CheckListProcDataId { get; private set; }

        public uint DefFlags { get; private set; }

        public bool Tct { get; private set; }

        public byte ViewTct { get; private set; }

        /// <summary>
        /// Every value is set here; the setters are private and no other member of the class
        /// assigns them.
        /// </summary>
        public ElementDef(uint id,string tag,  ushort dataType, ushort textNumber, ushort readLevel, ushort writeLevel, ushort unit, ushort scalFactor,
                        ushort valueListNumber, ushort reserved, uint min, uint max, ushort checkListRuleId, ushort checkListProcDataId, uint defFlags, bool tct, byte viewTct)
        {
            this.Id = id;
            this.Tag = tag;
            this.DataType = dataType;
            this.TextNumber = textNumber;
            this.ReadLevel = readLevel;
            this.WriteLevel = writeLevel;
            this.Unit = unit;
            this.ScalFactor = scalFactor;
            this.ValueListNumber = valueListNumber;
            this.Reserved = reserved;
            this.Min = min;
            this.Max = max;
            this.CheckListRuleId = checkListRuleId;
            this.CheckListProcDataId = checkListProcDataId;
            this.DefFlags = defFlags;
            this.Tct = tct;
            this.ViewTct = viewTct;
        }
    }
}
