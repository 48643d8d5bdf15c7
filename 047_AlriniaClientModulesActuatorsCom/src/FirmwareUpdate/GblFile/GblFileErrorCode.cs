namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.FirmwareUpdate.GblFile
{
    /// <summary>
    /// Result of the GBL file check. Ok (also named None: no error) means the file is valid.
    /// </summary>
    public enum GblFileErrorCode
    {
        Ok = 0,
        None = Ok,
        FileNotFound,
        HeaderTagInconsistency,
        HeaderTagLen,
        GblFileVersion,
        GblFileType,
        ApplicationInfoTagLen
    }
}
