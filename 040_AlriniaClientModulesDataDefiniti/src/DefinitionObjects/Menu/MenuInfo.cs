/*
 * Lists menu names from an XML stream: the factory passes its single stream to each MenuInfoImpl
 * it creates, and GetMenuNames rewinds that stream when it can, deserializes it and returns the
 * names sorted.
 */
using System.Collections.Generic;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    internal class MenuInfoImpl : IMenuInfo
    {
        private readonly Stream _xmlFile;

        public MenuInfoImpl([NotNull] Stream xmlFile)
        {
            _xmlFile = xmlFile;
        }

        public IList<string> GetMenuNames()
        {
            List<string> result = new List<string>();

            // Rewinding lets repeated calls and other instances reread the shared stream, while a
            // non-seekable stream is read from its current position.
            if (_xmlFile.CanSeek)
            {
                _xmlFile.Seek(0, SeekOrigin.Begin);
            }
            foreach (MenuDefinitionHwMenu menuDefinition in XmlFileSerializer.DeserializeStream<MenuDefinitionHw>(_xmlFile).Menu)
            {
                result.Add(menuDefinition.Name);
            }

            // Sorts with the default culture-sensitive string comparer.
            result.Sort();

            return result;
        }
    }

    public class MenuInfoFactory : IMenuInfoFactory
    {
        private readonly Stream _xmlFile;

        public MenuInfoFactory([NotNull] Stream xmlFile)
        {
            _xmlFile = xmlFile;
        }

        public IMenuInfo Create()
        {
            return new MenuInfoImpl(_xmlFile);
        }
    }
}
