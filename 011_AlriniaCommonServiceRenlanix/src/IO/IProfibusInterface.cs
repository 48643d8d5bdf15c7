using System.Threading.Tasks;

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
    }
}
