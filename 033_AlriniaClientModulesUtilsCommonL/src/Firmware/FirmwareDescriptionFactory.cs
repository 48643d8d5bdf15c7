/*
 * Loads a FirmwareDescription from XML given a file path, an open stream, or a version plus
 * directory. Every route checks the XML against the FirmwareDescription schema text in the project
 * resources through ValidateStream, and only then hands the data to XmlFileSerializer. The content
 * is therefore read twice: once to validate it and once to deserialize it.
 */
using System;
using System.IO;
using System.Xml.Schema;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    public class FirmwareDescriptionFactory
    {
        public static FirmwareDescription Create(string xmlFile)
        {
            if (xmlFile == null)
            {
                throw new ArgumentNullException(nameof(xmlFile));
            }

            // The file is opened only for validation and is closed in the finally block even if
            // validation throws; deserialization then reopens it by path.
            var stream = new FileStream(xmlFile, FileMode.Open, FileAccess.Read);
            try
            {
                ValidateStream(stream);
            }
            finally
            {
                stream.Close();
            }

            var firmwareDescription = Alrinia.Client.Modules.Utils.Common.Logic.XML.XmlFileSerializer.DeserializeFileWithCR<FirmwareDescription>(xmlFile);
            return firmwareDescription;
        }

        public static FirmwareDescription Create(Stream firmwareDescription)
        {
            if (firmwareDescription == null)
            {
                throw new ArgumentNullException(nameof(firmwareDescription));
            }

            // Validation reads through the stream, so it must be moved back to the start before
            // deserializing. The stream must support seeking, and it is left open for the caller
            // to dispose.
            ValidateStream(firmwareDescription);
            firmwareDescription.Seek(0, SeekOrigin.Begin);
            var fwDetail = Alrinia.Client.Modules.Utils.Common.Logic.XML.XmlFileSerializer.DeserializeStream<FirmwareDescription>(firmwareDescription);
            return fwDetail;
        }

        private static void ValidateStream(Stream fileStream)
        {
            if (fileStream == null)
            {
                throw new ArgumentNullException(nameof(fileStream));
            }

            //  validates description file
            var schemaReader = new StringReader(Alrinia.Client.Modules.Utils.Common.Logic.Properties.Resources.FirmwareDescription);
            try
            {
                // The schema text is parsed again on every call; XmlSchema.Read with a null
                // handler throws on a malformed schema instead of reporting it.
                var firmwareDescriptionSchema = XmlSchema.Read(schemaReader, null);
                var validator = new XmlValidator(false);
                validator.Validate(fileStream, firmwareDescriptionSchema);
            }
            finally
            {
                schemaReader.Close();
            }
        }

        public static FirmwareDescription Create(string fwVersion, string fwDirectory)
        {
            var filename = GetFilename(fwDirectory, fwVersion);
            FirmwareDescription firmwareDescription = null;

            // A missing file yields null instead of an exception, so callers must check the
            // result. An existing file goes through the full validating Create(string) path.
            if (File.Exists(filename))
            {
                firmwareDescription = Create(filename);
            }

            return firmwareDescription;
        }

        private static string GetFilename(string fwDirectory, string fwVersion)
        {
            var filenameCreator = new InfoFilenameCreator();
            var filename = filenameCreator.Create(fwVersion);
            return Path.Combine(fwDirectory, filename);
        }
    }
}
