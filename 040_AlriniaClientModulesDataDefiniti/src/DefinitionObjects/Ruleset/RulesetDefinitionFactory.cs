/*
 * Deserializes a RulesetDefinition from an XML stream given at construction; a null stream is
 * rejected up front.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using System;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public class RulesetDefinitionFactory : IRulesetDefinitionFactory
    {
        private readonly Stream _xmlStream;

        public RulesetDefinitionFactory(Stream xmlStream)
        {
            if (xmlStream == null)
            {
                throw new ArgumentNullException(nameof(xmlStream));
            }

            _xmlStream = xmlStream;
        }

        public RulesetDefinition Create()
        {
            // Rewinding lets Create run more than once on the same stream, and requires the stream
            // to be seekable.
            _xmlStream.Seek(0, SeekOrigin.Begin);
            RulesetDefinition rulesetDef =
                XmlFileSerializer.DeserializeStream<RulesetDefinition>(this._xmlStream);

            return rulesetDef;
        }
    }
}
