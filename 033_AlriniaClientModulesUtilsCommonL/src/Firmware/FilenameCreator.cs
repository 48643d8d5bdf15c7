/*
 * Formats a firmware version into an archive file name, so "1.2" becomes "Version_1.2.zip".
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    public class FilenameCreator : IFilenameCreator
    {
        private const string FwFileName = "Version_{0}.zip";

        public string Create(string version)
        {
            return string.Format(FwFileName, version);
        }
    }
}
