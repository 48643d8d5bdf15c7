/*
 * Formats a version into a file name, so "1.2" becomes "Version_1.2.xml".
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    public class InfoFilenameCreator : IFilenameCreator
    {
        private const string FwFileName = "Version_{0}.xml";

        public string Create(string version)
        {
            return string.Format(FwFileName, version);
        }
    }
}
