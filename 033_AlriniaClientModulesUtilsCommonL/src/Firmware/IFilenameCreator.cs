namespace Alrinia.Client.Modules.Utils.Common.Logic.Firmware
{
    /// <summary>
    /// Maps a version string to a manifest file name.
    /// </summary>
    public interface IFilenameCreator
    {
        /// <summary>
        /// Create a filename for the manifest based on version.
        /// </summary>
        /// <param name="version">Version string.</param>
        /// <returns>Filename of the manifest.</returns>
        string Create(string version);
    }
}
