namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration
{
    /// <summary>
    ///     Klasse stellt die Header-Informationen der Wertedateien zur Verfügung.
    /// </summary>
    public class FileHeader
    {
        /// <summary>
        /// All values are fixed when built, and only subclasses can create a header.
        /// </summary>
        private readonly ushort _version;
        private readonly DefinitionFileType _type;
        /// <summary>
        /// A ushort limits the recorded file size to 65535 bytes.
        /// </summary>
        private readonly ushort _sizeOfValueFile;
        
        /// <summary>
        ///     Version die von der Datei implementiert wird.
        /// </summary>
        public ushort Version => _version;

        /// <summary>
        ///     Typ der Datei / gibt an, welche Daten gelesen und geschriebn werden können.
        /// </summary>
        public DefinitionFileType Type => _type;

        /// <summary>
        ///     Gesamtgröße der Datei in Bytes.
        /// </summary>
        public ushort SizeOfValueFile => _sizeOfValueFile;

        /// <summary>
        ///     Protected Konstruktor.
        /// </summary>
        protected FileHeader(ushort version, DefinitionFileType type, ushort sizeOfValueFile)
        {
            _version = version;
            _type = type;
            _sizeOfValueFile = sizeOfValueFile;
        }
        
    }
}
