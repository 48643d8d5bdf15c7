/*
 * Builds one IValueList from a ValueListCT for the firmware target.
 * ValueListElementFactoryBase.Create calls it once per list and passes in the byte offset it has
 * already computed. Each ValueListElementCT becomes a VListElementImpl holding its device text id,
 * enum value, ruleset number and control system type, in XML order.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList.Firmware
{
    public sealed class ValueListElementFactory : ValueListElementFactoryBase
    {
        protected override IValueList CreateVListElement(ValueListCT dataType, ushort offset, ITextIdHolder textHolder)
        {
            ICollection<IValueListElement> vListElements = new List<IValueListElement>();
            RuleNameConverter rulNc = new RuleNameConverter();
            foreach (ValueListElementCT cT in dataType.ValueListElement)
            {
                uint rulesetId = 0U;
                // The text id is looked up in textHolder by the element's Id, and the
                // ITextIdHolder implementation decides what happens for an unknown Id.
                ushort textId = textHolder.GetDeviceTextId(cT.Id);
                // An element without a RulesetId keeps ruleset 0.
                if (cT.RulesetId != null)
                {
                    rulesetId = rulNc.ConvertToAc2Name(cT.RulesetId);
                }
                // ControlSystemType is used only when the XML marked it as specified, and 0 is
                // stored otherwise.
                ushort controlSystemType = cT.ControlSystemTypeSpecified ? cT.ControlSystemType : (ushort)0;
                // The ushort cast keeps only the low 16 bits of the converted ruleset number, e.g.
                // 0x00012345 would be stored as 0x2345.
                IValueListElement elemement = new VListElementImpl(textId, cT.Enum, (ushort)rulesetId, controlSystemType);
                vListElements.Add(elemement);
            }

            return new ValueListInternal(dataType.Id, offset, vListElements);
        }
    }
}
