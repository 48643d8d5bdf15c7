using System.IO;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration
{
    /// <summary>
    /// Factory zum Erstellen einer ParameterList.
    /// </summary>
    public sealed class ParameterListFactory
    {
        /// <summary>
        ///     Erstellt die Parameterliste aus dem übergebenen Stream einer passenden XML-Datei.
        /// </summary>
        /// <param name="structArrayStream">XML-Stream.</param>
        public static ParameterList Create(Stream structArrayStream)
        {
            // The stream must be seekable; it is rewound so a stream that was read before still
            // deserializes from the start.
            structArrayStream.Seek(0, SeekOrigin.Begin);
            return XmlFileSerializer.DeserializeStream<ParameterList>(structArrayStream);
        }
    }
}
