using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Setting;

namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// An I/O interface on a Profibus link, which can read the identification of the device.
    /// </summary>
    public interface IProfibusInterface : IIoInterface
    {
        /// <summary>
        /// Reads the device's ident code and Profibus ident number.
        /// </summary>
        Task<ProfibusIdents> ReadDeviceIdentsAsync();

        /// <summary>
        /// Bus parameters of the master, applied from the user's saved adapter settings.
        /// </summary>
        Setting<ProfibusBaudrate> SettingBaudrate { get; set; }
        Setting<int> SettingSlotTime { get; set; }
        Setting<int> SettingMinStationDelay { get; set; }
        Setting<int> SettingMaxStationDelay { get; set; }
        Setting<int> SettingSetupTime { get; set; }
        Setting<int> SettingTargetRotationTime { get; set; }
        Setting<int> SettingGapUpdateFactor { get; set; }
        Setting<int> SettingHighestStationAddress { get; set; }
        Setting<int> SettingMaxRetryLimit { get; set; }
    }
}
