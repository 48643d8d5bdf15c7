/*
 * Immutable pair of a firmware file's info and a flag telling whether the selection changed, both
 * fixed once by the constructor.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Models
{
    public class CheckFirmwareFileResult
    {
        public bool SelectionChanged { get; }
        public FirmwareFilesFileInfo FileInfo { get; }

        public CheckFirmwareFileResult(FirmwareFilesFileInfo fileInfo, bool selectionChanged) 
        {
            SelectionChanged = selectionChanged;
            FileInfo = fileInfo;
        }
    }
}
