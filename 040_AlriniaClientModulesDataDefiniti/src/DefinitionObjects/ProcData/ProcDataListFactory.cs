/*
 * Deserializes a ProcDataList from the stream given at construction. Create does not rewind the
 * stream itself before passing it to XmlFileSerializer.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ProcData
{
    public class ProcDataListFactory : IProcDataListFactory
    {
        private readonly Stream _procDataStream;

        public ProcDataListFactory(Stream procDataStream)
        {
            this._procDataStream = procDataStream;
        }

        public ProcDataList Create()
        {
            return XmlFileSerializer.DeserializeStream<ProcDataList>(this._procDataStream);
        }
    }
}
