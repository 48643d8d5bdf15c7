/*
 * Turns an XML stream into a CharacteristicCurvesDefinition by rewinding the stream and passing it
 * to XmlFileSerializer.DeserializeStream. The constructor rejects a null stream and keeps the
 * stream for the factory's lifetime, so each Create call deserializes the same content again from
 * the first byte.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using System;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TorqueCharacteristics
{
    /// <summary>
    /// Creates the characteristic curves to graph definition object
    /// </summary>
    public class CharacteristicCurvesFactory : ICharacteristicCurvesFactory
    {
        private readonly Stream _xmlStream;

        public CharacteristicCurvesFactory(Stream xmlStream)
        {
            if (xmlStream == null)
            {
                throw new ArgumentNullException(nameof(xmlStream));
            }

            _xmlStream = xmlStream;
        }

        public CharacteristicCurvesDefinition Create()
        {
            // Rewinding lets Create be called more than once. A stream that cannot seek makes Seek
            // throw NotSupportedException before anything is read.
            _xmlStream.Seek(0, SeekOrigin.Begin);

            return XmlFileSerializer.DeserializeStream<CharacteristicCurvesDefinition>(_xmlStream);
        }
    }
}
