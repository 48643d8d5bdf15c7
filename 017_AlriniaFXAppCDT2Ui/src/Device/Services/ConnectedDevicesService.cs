using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.FX.App.CDT2.Ui.Common.Services;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    /// <summary>
    /// This static class stores and reads recently connected devices.
    /// </summary>
    public static class ConnectedDevicesService
    {
        /// <summary>
        /// The file name has no extension and is combined with the configs folder on first use
        /// only.
        /// </summary>
        private const string _configFileName = "ConnectedDevices";

        private static KeyValueFileProvider _fileProvider;
        private static string _configFileNameAbs;
        private static List<string> _allDevices;

        /// <summary>
        /// Created on first access and then reused for every later call, so the path is resolved
        /// once per process.
        /// </summary>
        private static KeyValueFileProvider FileProvider => _fileProvider ?? (_fileProvider = new KeyValueFileProvider(ConfigFileNameAbs));
        private static string ConfigFileNameAbs => _configFileNameAbs ?? (_configFileNameAbs = System.IO.Path.Combine(SpecialFolders.AppDocumentsPathConfigs, _configFileName));

        /// <summary>
        /// Cached after the first load and never refreshed, so addresses saved later do not appear
        /// in this list.
        /// </summary>
        private static List<string> AllDevices => _allDevices ?? (_allDevices = Load());

        private static List<string> Load()
        {
            List<string> ret = new List<string>();

            // A missing file means nothing has been connected yet, so an empty list is returned
            // rather than touching the file.
            if(FileProvider.Exists() == false)
            {
                return ret;
            }

            return FileProvider.File.Items.Select(x => x.Key).ToList();
        }

        /// <summary>
        /// Checks if a specific device has already been connected.
        /// </summary>
        /// <param name="address">The connected address of the device.</param>
        public static bool AlreadyBeenConnected(string address)
        {
            if(FileProvider.Exists() == false)
            {
                return false;
            }

            // Compared trimmed and case-insensitive, so " COM3" and "com3" count as the same
            // address; a null address throws.
            return FileProvider.File.Items.Any(x => string.Equals(x.Key, address.Trim(), StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Saves a newly connected address.
        /// </summary>
        /// <param name="address">The connected address from the device.</param>
        public static void Save(string address)
        {
            // The address is stored as a key with an empty value; only the key carries
            // information.
            FileProvider.Save(address.Trim(), string.Empty);
        }
    }
}
