/*
 * Builds a ParameterList from an XML stream only after checking it against the ParameterList.xsd
 * schema in a given directory. The constructor checks both inputs up front. Create then loads the
 * schema, validates the stream against it, rewinds the same stream and deserializes it, so the
 * stream must support seeking.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration
{
    /// <summary>
    /// Factory, um für eine ParameterList das Schema als XML zu setzen, die Konsistenz zu prüfen und die ParameterList zu erzeugen.
    /// </summary>
    public class ParameterListWithValidationFactory
    {
        private readonly Stream _paramDefsStream;
        private readonly string _schemaDirectory;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="paramDefsStream">Die zu parsende Datei.</param>
        /// <param name="schemaDirectory">Die definierten Schemas.</param>
        public ParameterListWithValidationFactory(Stream paramDefsStream, string schemaDirectory)
        {
            // Both checks run at construction, so a bad argument fails before any file is opened;
            // Directory.Exists also returns false for a null or empty path.
            if (paramDefsStream == null)
            {
                throw new ArgumentNullException(nameof(paramDefsStream));
            }
            _paramDefsStream = paramDefsStream;

            if (!Directory.Exists(schemaDirectory))
            {
                throw new ArgumentException(nameof(schemaDirectory));
            }
            _schemaDirectory = schemaDirectory;
        }

        /// <summary>
        /// Erstellt eine ParameterList.
        /// </summary>
        /// <returns>Die erzeugt Parameterlist.</returns>
        public ParameterList Create()
        {
            Stream schema = null;
            try
            {
                // The schema file name is fixed; if it is absent, FileStream throws, schema is
                // still null and the finally block has nothing to close.
                schema = new FileStream(Path.Combine(_schemaDirectory, "ParameterList.xsd"), FileMode.Open, FileAccess.Read);

                // With DTD processing prohibited, a schema containing a DTD is rejected while it
                // is being read.
                var xsdSchema = XmlSchema.Read(new XmlTextReader(schema) { DtdProcessing = DtdProcessing.Prohibit }, null);

                var xsdSchemaSet = new XmlSchemaSet();
                xsdSchemaSet.Add(xsdSchema);

                var validator = new XmlValidator(false);
                validator.Validate(_paramDefsStream, xsdSchemaSet);
            
                // Rewinds to the start because validation may have moved the position; without
                // this, deserialization could begin mid-stream.
                _paramDefsStream.Seek(0, SeekOrigin.Begin);

                return XmlFileSerializer.DeserializeStream<ParameterList>(_paramDefsStream);
            }
            finally
            {
                // Runs whether validation or deserialization succeeds or throws, so the schema
                // file handle is released either way.
                schema?.Close();
            }
        }
    }
}
