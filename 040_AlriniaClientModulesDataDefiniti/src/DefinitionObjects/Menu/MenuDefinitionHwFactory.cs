/*
 * Deserializes a MenuDefinitionHw from the XML stream given to the constructor. Create rewinds
 * that stream first, so each call reads from the start and the stream must support seeking.
 */
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public class MenuDefinitionHwFactory
    {
        private readonly Stream _xmlStream;

        public MenuDefinitionHwFactory(Stream xmlStream)
        {
            _xmlStream = xmlStream;
        }

        public MenuDefinitionHw Create()
        {
            _xmlStream.Seek(0, SeekOrigin.Begin);
            return XmlFileSerializer.DeserializeStream<MenuDefinitionHw>(_xmlStream);
        }
    }
}
