/*
 * Validates a value list XML stream against ValueList.xsd from a given directory and then
 * deserializes it into a ValueListDef. The constructor rejects a null stream and a directory that
 * does not exist. Create opens the schema file anew on each call, validates, rewinds the stream
 * and deserializes, and it closes the schema file whether or not these steps succeed.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListWithValidationFactory : IValueListFactory
    {
        public ValueListWithValidationFactory(Stream valueListStream, string schemaDirectory)
        {
            if (valueListStream == null)
            {
                throw new System.ArgumentNullException(nameof(valueListStream));
            }

            // Directory.Exists also returns false for a null or empty path, so those end in
            // ArgumentException too.
            if (!Directory.Exists(schemaDirectory))
            {
                throw new System.ArgumentException(nameof(schemaDirectory));
            }

            _valueListStream = valueListStream;
            _schemaDir = schemaDirectory;
        }

        public ValueListDef Create()
        {
            Stream schemaStream = null;
            try
            {
                // Only the directory is checked in the constructor; a missing ValueList.xsd makes
                // the FileStream constructor throw FileNotFoundException here.
                var schemaFile = Path.Combine(_schemaDir, "ValueList.xsd");

                schemaStream = new FileStream(schemaFile, FileMode.Open, FileAccess.Read);

                // Setting XmlResolver to null stops external references in the schema from being
                // resolved.
                XmlSchema schema = XmlSchema.Read(new XmlTextReader(schemaStream) { XmlResolver = null }, null);
                XmlSchemaSet schemaSet = new XmlSchemaSet();

                schemaSet.Add(schema);

                XmlValidator valid = new XmlValidator(false);
                valid.Validate(_valueListStream, schemaSet);



                // Validation reads the stream, so it is rewound before deserializing.
                _valueListStream.Position = 0;
                return XmlFileSerializer.DeserializeStream<ValueListDef>(_valueListStream);
            }
            finally
            {
                // This runs even when reading, validation or deserialization throws; the null
                // check covers a failure before the schema file was opened.
                schemaStream?.Close();
            }
        }

        private readonly Stream _valueListStream;
        private readonly string _schemaDir;
    }
}
