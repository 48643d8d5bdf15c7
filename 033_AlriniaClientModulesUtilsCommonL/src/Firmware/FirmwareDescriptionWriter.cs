/*
 * Writes a FirmwareDescription to one fixed file through XmlFileSerializer. Outside code gets
 * instances only from Create, which returns the interface, and the path it captures is reused by
 * every Write call.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    public class FirmwareDescriptionWriter : IFirmwareDescriptionWriter
    {
        private readonly string _filename;

        protected FirmwareDescriptionWriter(string filename)
        {
            _filename = filename;
        }

        public static IFirmwareDescriptionWriter Create(string filename)
        {
            return new FirmwareDescriptionWriter(filename);
        }


        public void Write(FirmwareDescription firmwareDescription)
        {
            XmlFileSerializer.SerializeToFile<FirmwareDescription>(firmwareDescription, _filename, null, false);
        }
    }
}
