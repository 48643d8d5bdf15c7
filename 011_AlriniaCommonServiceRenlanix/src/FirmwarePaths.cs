namespace Alrinia.Common.Service.Renlanix
{
    /// <summary>
    /// Paths of files in the device's file system.
    /// </summary>
    public static class FirmwarePaths
    {
        /// <summary>
        /// Absolute path of the compressed data definition (.prz) in the device. The device keeps
        /// its configuration files in "/config" (see IoService.EnableWorkaroundProfinetDirectoryAccess);
        /// the file name is an assumption of this rebuild, as no source names it.
        /// </summary>
        public static string DatadefPrzFilePath { get; set; } = "/config/datadef.prz";
    }
}
