using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    /// <summary>
    /// Builds the value list of the data-object file from the value lists of the parameter, process
    /// data and channel definitions, and records where each list starts in the address resolver.
    /// </summary>
    public class ValueListCreator
    {
        private readonly Dataset _dataset;
        private readonly ITextIdHolder _idHolder;
        private readonly RuleNameConverter _ruleNameConverter = new RuleNameConverter();

        public ValueListCreator(Dataset dataset, ITextIdHolder idHolder)
        {
            _dataset = dataset;
            _idHolder = idHolder;
        }

        /// <summary>
        /// Filled by Create with the relative start address of every value list.
        /// </summary>
        public ValueListAddressResolver ValueListAddressResolver { get; set; } = new ValueListAddressResolver();

        public ValueListElements Create()
        {
            var result = new ValueListElements();

            Add(result, _dataset.ParameterDefinition?.ValueList);
            Add(result, _dataset.ProcDataDefinition?.ValueList);
            Add(result, _dataset.ChannelDefinition?.ValueList);

            return result;
        }

        private void Add(ValueListElements result, IEnumerable<ValueListCT> valueLists)
        {
            if (valueLists == null)
            {
                return;
            }

            foreach (var valueList in valueLists)
            {
                // The list starts behind the entries written so far, 8 bytes each.
                ValueListAddressResolver.Add(valueList.Id, (uint)DataObjectsFileHelper.GetValueListSize(result.Count));

                if (valueList.ValueListElement == null)
                {
                    continue;
                }

                foreach (var elementCt in valueList.ValueListElement)
                {
                    var element = elementCt.IsProcDataElementSpecified && elementCt.IsProcDataElement
                        ? new ValueListElementWithId { ObjectId = DataObjectHelper.GetPZDIdentifier((uint)elementCt.Enum) }
                        : new ValueListElement();

                    element.Value = elementCt.Enum;
                    element.TextId = _idHolder.GetDeviceTextId(elementCt.Id);
                    // No rule set is written as 0; only the low 16 bits of the rule number fit.
                    element.RuleId = string.IsNullOrEmpty(elementCt.RulesetId) ? (ushort)0 : (ushort)_ruleNameConverter.ConvertToAc2Name(elementCt.RulesetId);
                    element.TypeCtrlSys = elementCt.ControlSystemTypeSpecified ? elementCt.ControlSystemType : (ushort)0;

                    result.Add(element);
                }
            }
        }
    }
}
