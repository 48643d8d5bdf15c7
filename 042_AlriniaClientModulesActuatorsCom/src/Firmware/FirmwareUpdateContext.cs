/*
 * A mutable holder, with public fields and no checks, for the chosen firmware files, the parsed
 * version info and the root path.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware
{
    public class FirmwareUpdateContext
    {
        public List<FirmwareFilesFileInfo> FirmwareFiles;
        public FirmwareFilesVersInfo VersInfoTxtFile;
        public string RootPath;
    }
}
