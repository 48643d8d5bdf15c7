/*
 * Persists CommunicationConfig to a key-value file in the roaming configs folder by installing its
 * own Load and Save as the config's callbacks, so the first config access reads the file. Load
 * applies stored values and fills in keys the file lacks. When no file exists, it writes one from
 * the current values.
 */
using Alrinia.Client.Modules.Core.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;

namespace Alrinia.Common.Service.Renlanix
{
    public static class CommunicationConfigProvider
    {
        private static readonly KeyValueFileProvider Provider;
        private static readonly string FileName;
        public static bool IsFileValid { get; private set; }

        static CommunicationConfigProvider()
        {
            // ReSharper disable once StringLiteralTypo
            FileName = System.IO.Path.Combine(SpecialFolders.RoamingConfigsPath, $@"Communication.conf");
            Provider = new KeyValueFileProvider(FileName);

            CommunicationConfig.LoadCallback = Load;
            CommunicationConfig.SaveCallback = Save;
        }

        /// <summary>
        /// Loads the settings from the file "Communication.conf"
        /// </summary>
        public static bool Load()
        {
            IsFileValid = false;
            if (Provider.Exists() == false)
            {
                // No file yet: write the current, default values and report whether that write
                // succeeded.
                return Save();
            }

            var needToSave = false;
            foreach (var kvp in CommunicationConfig.GetPropertiesNameValue())
            {
                if (Provider.File.TryGet(kvp.Key,out var outValue))
                {
                    // When reached through LoadCallback, this runs while the config is loading, so
                    // the setter neither reloads nor saves.
                    CommunicationConfig.SetProperty(kvp.Key, outValue);
                }
                else
                {
                    // A key the file lacks gets the current value, and the file is rewritten once
                    // after the loop.
                    needToSave = true;
                    Provider.File.AddOrReplace(kvp.Key, kvp.Value);
                }
            }

            IsFileValid = true;
            if (needToSave)
            {
                // Save overwrites IsFileValid, so a failed write makes Load return false.
                Save();
            }
            return IsFileValid;
        }

        /// <summary>
        /// Saves the settings to the file "Communication.conf"
        /// </summary>
        public static bool Save()
        {
            foreach (var kvp in CommunicationConfig.GetPropertiesNameValue())
            {
                Provider.File.AddOrReplace(kvp.Key, kvp.Value);
            }
            IsFileValid = Provider.Save();
            return IsFileValid;
        }
    }
}
