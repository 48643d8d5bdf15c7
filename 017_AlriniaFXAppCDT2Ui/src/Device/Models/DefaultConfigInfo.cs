/*
 * Carries a text and a file name for a default configuration, plus its source, which is fixed at
 * construction. LoadedFromFile is true only when that source is
 * OfflineDeviceSource.DefinitionFile.
 */
namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public class DefaultConfigInfo
    {
        public string Info { get; set; }
        public string FileName { get; set; }
        public OfflineDeviceSource ConfigSource { get; }
        public bool LoadedFromFile => ConfigSource == OfflineDeviceSource.DefinitionFile;

        public DefaultConfigInfo(OfflineDeviceSource configSource)
        {
            ConfigSource = configSource;
        }
    }
}
