using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit
{
    /// <summary>
    ///     Factory, um aus XML-Dateien Binär-Dateien zu erzeugen.
    /// </summary>
    public class PhysicalUnitFileFactory
    {
        /// <summary>
        ///     Geschützter Konstruktor.
        /// </summary>
        protected PhysicalUnitFileFactory()
        {
        }

        /// <summary>
        ///     Methode, um eine Binary File zu erzeugen.
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="targetPath"></param>
        /// <param name="version"></param>
        public static void Create(string sourceFile, string targetPath, string version)
        {
            // The version given here always replaces any version read from the XML; a missing
            // header is created so it can be filled.
            var xmlObj = FileReader<PhysUnitRoot>.LoadFile(sourceFile);

            var versionString = version.Split('.');
            if (xmlObj.Header == null)
            {
                xmlObj.Header = new HeaderType();
            }

            // The version must look like "Major.Minor" with each part 0 to 255, otherwise Parse
            // throws; any parts after the second are ignored.
            xmlObj.Header.Version_H = byte.Parse(versionString[0]);
            xmlObj.Header.Version_L = byte.Parse(versionString[1]);

            FileWriter.Write(xmlObj, targetPath);
        }
    }
}
