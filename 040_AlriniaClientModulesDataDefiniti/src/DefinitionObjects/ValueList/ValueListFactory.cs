/*
 * Deserializes a ValueListDef from the stream given to the constructor, with no schema validation;
 * ValueListWithValidationFactory is the variant that validates first.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListFactory : IValueListFactory
    {
        public ValueListFactory(Stream valueListStream)
        {
            _valueListStream = valueListStream;
        }

        public ValueListDef Create()
        {
            // Rewinding makes each Create read from the start, so the stream must be seekable. A
            // null stream fails here, not in the constructor.
            _valueListStream.Position = 0;
            return XmlFileSerializer.DeserializeStream<ValueListDef>(_valueListStream);
        }

        private readonly Stream _valueListStream;
    }
}
