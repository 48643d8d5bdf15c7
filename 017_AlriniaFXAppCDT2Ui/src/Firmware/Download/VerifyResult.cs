/*
 * Possible outcomes of a firmware file check. OK is the default value 0, and every other member is
 * an error case.
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Download
{
    public enum VerifyResult
    {
        OK,
        FILE_CORRUPT,
        VERSION_DELETED,
        FILE_NOT_EXISTS,
        SERVER_NOT_AVAILABLE,
        FILE_NOT_ACCESSIBLE,
        UNKNOWN_ERROR
    }
}
