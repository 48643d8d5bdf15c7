/*
 * Deserializes the XML file at the given path into a T through an XmlReader that ignores DTDs and
 * has no resolver. The file stream is closed in the finally block whether deserialization succeeds
 * or throws.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.PhysicalUnit
{
    internal class FileReader<T>
    {
        public static T LoadFile(string path)
        {
            XmlSerializer ser = new XmlSerializer(typeof (T));
            FileStream fileReader = null;

            try
            {
                fileReader = new FileStream(path, FileMode.Open, FileAccess.Read);
                // With DTD processing ignored and no resolver set, the reader does not fetch
                // external resources referenced by the document.
                XmlReaderSettings settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                    XmlResolver = null
                };
                using (XmlReader xmlReader = XmlReader.Create(fileReader, settings))
                {
                    return ((T) (ser.Deserialize(xmlReader)));
                }
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                }
            }
        }
    }
}
