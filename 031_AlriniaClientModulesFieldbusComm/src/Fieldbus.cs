using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    /// <summary>
    /// This factory class bundles all available real fieldbus types and provides
    /// the interface functionality to create fieldbus instances directly based on the type.
    /// Reuseable API for much simpler activation and handling of fieldbus instance in any desired way.
    /// </summary>
    public static class Fieldbus
    {
        /// <summary>
        /// The default folder is "Alrinia\Fieldbus" inside the user's Documents folder.
        /// </summary>
        public static string DefaultFolderFieldbusPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Alrinia\\Fieldbus");

        /// <summary>
        ///   This global controls whether the fieldbus types will be created from a static list in the factory or dynamically
        ///   by name during runtime.
        ///
        ///   In general static libraries are more stable because missing types will be detected while running RML.
        ///   In dynamic libraries running RML always works, but the desired fieldbus may not be available.
        /// 
        ///   But the disadvantage of static library is that even a customer does not have a needed DLL that the generation fails.
        ///   Therefore on customer side the dynamic loading must be used to generate RML as all other fieldbus DLLs will not
        ///   be needed if not required. 
        /// 
        ///   The typical handling in LabVIEW is therefore:
        ///       [a] VB-Client: UseStaticFieldbusLibraries = false (default)
        ///       [b] CPP-Interface: Same as [a], as the static_cast<> is broken if type was loaded as dll
        ///       [c] FieldbusWrapper: Could be changed in LabView by activating the library property "UseStaticFieldbusLibraries"
        ///            Normally not used but present to be completely generic in library usage.
        ///   
        /// </summary>
        public static bool UseStaticFieldbusLibraries { get; set; } = false;
        public static string DefaultLanguage = "de";
        public static string FieldbusFolderForLabview { get; set; } = "C:\\ProgramData\\LabVIEW\\Fieldbus";

        /// <summary>
        /// Only the types listed in this dictionary can be created. Other methods return an empty
        /// result for any other type, or report it as unsupported.
        /// </summary>
        internal static Dictionary<FieldbusType, FieldbusTypeInstance> FieldbusTypes { get; } = new Dictionary<FieldbusType, FieldbusTypeInstance>
        {
            { FieldbusType.Testbus, new FieldbusTypeInstance(FieldbusType.Testbus) },
            { FieldbusType.ModbusRtu, new FieldbusTypeInstance(FieldbusType.ModbusRtu) },
            { FieldbusType.ModbusTcp, new FieldbusTypeInstance(FieldbusType.ModbusTcp) },
            { FieldbusType.Profibus , new FieldbusTypeInstance(FieldbusType.Profibus) },
            { FieldbusType.Profinet, new FieldbusTypeInstance(FieldbusType.Profinet) },
            { FieldbusType.EthernetIp, new FieldbusTypeInstance(FieldbusType.EthernetIp) }
        };

        internal static int IdCounter = 0;

        /// <summary>
        ///   Alternative to fieldbus creation and device address selection.
        ///   Simply gets a device that is already configured:
        ///   
        ///   WARNING: In C++ fieldbus dll must be copied to the installation folder
        /// </summary>
        /// <param name="fbusType"></param>
        /// <param name="adapterName"></param>
        /// <param name="deviceAddress"></param>
        /// <param name="adapterSettings">null to use default adapter settings for interaction (cycle time etc.).</param>
        /// <param name="language">e.g. "de" or "en"to create the corresponding localization. Default is "de".</param>
        /// <param name="enableReadDeviceValues">True uses the default for reading device settings like tag name.</param>
        /// <param name="logFilePath">
        /// - null: File logging is deactivated.
        /// - "...": File logging is activated with default path (in MyDocuments...).
        /// - "C:/.../AlriniaFBusLog.txt": File logging is activated with the given path in the file.
        /// </param>
        public static async Task<IDevice> GetDeviceAsync(
            FieldbusType fbusType, 
            string adapterName, 
            string deviceAddress, 
            AdapterSettings adapterSettings = null, 
            string language = null, 
            bool enableReadDeviceValues = true,
            string logFilePath = null)
        {
            // The fieldbus is created here, and on any failure it is disposed again before the
            // exception is passed on.
            IFieldbus fbus = null;
            IDevice device = null;
            try
            {
                // Create fieldbus ...
                fbus = Create(fbusType);

                // .. with settings ..
                fbus.EnableAutoReadDeviceValues = enableReadDeviceValues;

                // Localization
                if (string.IsNullOrEmpty(language))
                {
                    language = DefaultLanguage;
                }

                // Logging in file?
                if (logFilePath != null)
                {
                    fbus.Logger.EnableLogInFile = true;

                    // Use file given in parameter, if not empty
                    if (!string.IsNullOrEmpty(logFilePath))
                    {
                        fbus.Logger.FilePath = logFilePath;
                    }
                }

                // ... and fill settings ...                
                var info = $"Fieldbus created: Type = {fbusType}, Adapter = {adapterName}, Device = {deviceAddress}, Language = {language}, Read Device Values = {enableReadDeviceValues}";
                if (fbus.Logger.EnableLogInFile)
                {
                    info += ", Log File = " + fbus.Logger.FilePath + ", folder = "+ fbus.Logger.FolderPath;
                }
                Logger.WriteInfo(fbus, info);

                // ... read available adapters ...
                var adapter = fbus.Adapters.FirstOrDefault(x => x.Name.Equals(adapterName));
                if (adapter == null)
                {
                    fbus.UpdateAdapters();
                    adapter = fbus.Adapters.FirstOrDefault(x => x.Name.Equals(adapterName));
                }

                // We have no adapter yet, so we must create it ...
                if (adapter == null)
                {
                    throw new FieldbusException(ErrorId.AdapterNotFound, $"Adapter with name '{adapterName}' not found");
                }

                // ... set individual settings
                if (adapterSettings != null)
                {
                    ((AdapterBase)adapter).Settings = adapterSettings;
                }

                // ... get device by searching ...
                device = adapter.GetDevice(deviceAddress);
                if (device == null)
                {
                    // Add device if not already availbale
                    if (adapter.DiscoveryAddresses.FindIndex(x => x.Equals(deviceAddress)) < 0)
                    {
                        adapter.DiscoveryAddresses.Add(deviceAddress);
                    }
                    
                    // Search it ...
                    await adapter.DiscoverDevicesAsync();
                    device = adapter.GetDevice(deviceAddress);
                }
                  
                // ... return its address ...
                if (device == null)
                {
                    throw new FieldbusException(ErrorId.DeviceNotFound, $"Device with address '{deviceAddress}' not found");
                }
                
                // Now we have all objects that we may need.
                SetupLanguage( language);
            }
            catch (Exception)
            {
                // ... we must delete the fieldbus instance ...
                fbus?.Dispose();

                // ... and inform
                throw;
            }

            return device;
        }

        /// <summary>
        ///   SYNC Variant of GetDeviceAsync
        ///   Alternative to fieldbus creation and device address selection.
        ///   Simply gets a device that is already configured to activate its selection through the application.
        /// 
        ///   WARNING: In C++ fieldbus dll must be copied to the installation folder
        /// </summary>
        /// <param name="fbusType"></param>
        /// <param name="adapterName"></param>
        /// <param name="deviceAddress"></param>
        /// <param name="adapterSettings">null to use default adapter settings for interaction (cycle time etc.).</param>
        /// <param name="language">e.g. "de" or "en"to create the corresponding localization. Default is "de".</param>
        /// <param name="enableReadDeviceValues">True uses the default for reading device settings like tag name.</param>
        /// <param name="logFilePath">
        /// - null: File logging is deactivated.
        /// - "...": File logging is activated with default path (in MyDocuments...).
        /// - "C:/.../AlriniaFBusLog.txt": File logging is activated with the given path in the file.
        /// </param>
        public static IDevice GetDevice(
            FieldbusType fbusType, 
            string adapterName, 
            string deviceAddress, 
            AdapterSettings adapterSettings = null, 
            string language = null, 
            bool enableReadDeviceValues = true,
            string logFilePath = null)
        {
            // Blocks the calling thread until the async lookup has finished, and passes its
            // exceptions through unchanged.
            return Task.Run(() => GetDeviceAsync(fbusType, adapterName, deviceAddress, adapterSettings, language, enableReadDeviceValues, logFilePath)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns false and sets the exception for an unsupported type or a failed creation. The
        /// new instance is counted in entry.Instances.
        /// </summary>
        public static bool Create(FieldbusType fieldbusType, out IFieldbus fieldbus, out FieldbusException exception)
        {
            fieldbus = null;
            if (!FieldbusTypes.ContainsKey(fieldbusType))
            {
                exception = new FieldbusException(ErrorId.Unsupported, $"Fieldbus: '{fieldbusType}' not yet supported");
                Logger.WriteError(null, exception.Error, exception.Message);
                return false;
            }

            var entry = FieldbusTypes[fieldbusType];
            var result = entry.Create(out fieldbus, out exception);
            if (result)
            {
                Logger.WriteInfo(fieldbus, $"Fieldbus created ({fieldbusType}: Id = {fieldbus.Id}, Count = {entry.Instances.Count})");
                return result;
            }
            Logger.WriteError(fieldbus, exception.Error, exception.Message);
            return result;
        }

        /// <summary>
        /// Init a fieldbus coming from upper layer with LabVIEW fieldbus data.
        /// </summary>
        /// <param name="fieldbusType"></param>
        /// <param name="fieldbus"></param>
        /// <param name="apiClass"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static bool InitByCreate(FieldbusType fieldbusType, IFieldbus fieldbus, object apiClass, out FieldbusException exception)
        {
            if (!FieldbusTypes.ContainsKey(fieldbusType))
            {
                exception = new FieldbusException(ErrorId.Unsupported, $"Fieldbus: '{fieldbusType}' not yet supported");
                Logger.WriteError(null, exception.Error, exception.Message);
                return false;
            }

            var entry = FieldbusTypes[fieldbusType];
            var result = entry.CreateInit(fieldbus, apiClass, out exception);
            if (result)
            {
                Logger.WriteInfo(fieldbus, $"Fieldbus created ({fieldbusType}: Id = {fieldbus.Id}, Count = {entry.Instances.Count})");
                return result;
            }
            Logger.WriteError(fieldbus, exception.Error, exception.Message);
            return result;
        }

        /// <summary>
        /// Throws the creation exception. If creation fails without one, this returns null.
        /// </summary>
        public static IFieldbus Create(FieldbusType fieldbusType)
        {
            if (!Create(fieldbusType, out var fieldbus, out var exception))
            {
                if (exception != null)
                {
                    throw exception;
                }
            }

            return fieldbus;
        }

        public static void SetupLanguage(string language = null, Func<string, string> externTranslation = null)
        {
            Localization.Update(language, externTranslation);
        }

        public static List<FieldbusType> GetFieldbusTypes()
        {
            var result = new List<FieldbusType>();
            foreach (var type in FieldbusTypes)
            {
                result.Add(type.Key);
            }
            return result;
        }

        /// <summary>
        ///   Returns the list of already created fieldbuses for the given fieldbus type.
        /// </summary>
        /// <param name="fieldbusType"></param>
        /// <returns></returns>
        public static List<IFieldbus> GetFieldbuses(FieldbusType fieldbusType)
        {
            if (!FieldbusTypes.ContainsKey(fieldbusType))
            {
                return new List<IFieldbus>();
            }

            // Returns the registry's own list rather than a copy, so changing it changes the
            // registered instances.
            return FieldbusTypes[fieldbusType].Instances;
        }

        /// <summary>
        ///   Returns the first available instance of a special type.
        /// </summary>
        /// <param name="fieldbusType"></param>
        /// <returns></returns>
        public static IFieldbus GetFieldbusOfType(FieldbusType fieldbusType)
        {
            if (!FieldbusTypes.ContainsKey(fieldbusType))
            {
                return null;
            }

            return FieldbusTypes[fieldbusType].Instances.Count > 0 ? FieldbusTypes[fieldbusType].Instances[0] : null;
        }

        /// <summary>
        ///   Get all current active fieldbuses from all types into one list.
        /// </summary>
        /// <returns></returns>
        public static List<IFieldbus> GetFieldbuses()
        {
            var result = new List<IFieldbus>();
            foreach (var type in FieldbusTypes)
            {
                foreach (var adapter in type.Value.Instances)
                {
                    result.Add(adapter);
                }
            }
            return result;
        }

        /// <summary>
        ///   Returns the list of already created adapters for the given fieldbus type.
        /// </summary>
        /// <param name="fieldbusType"></param>
        /// <returns></returns>
        public static List<IAdapter> GetAdapters(FieldbusType fieldbusType)
        {
            if (!FieldbusTypes.ContainsKey(fieldbusType))
            {
                return new List<IAdapter>();
            }

            return FieldbusTypes[fieldbusType].Adapters;
        }

        /// <summary>
        ///   Disposes a specific fieldbus.
        /// </summary>
        /// <param name="fieldbus"></param>
        public static void Dispose(IFieldbus fieldbus)
        {
            if (fieldbus == null)
            {
                return;
            }

            var entry = FieldbusTypes[fieldbus.FieldbusType];
            if (entry.Instances.Contains(fieldbus))
            {
                entry.Instances.Remove(fieldbus);
                fieldbus.Logger.LogInfo.Write($"Fieldbus [{fieldbus.Id}] disposed (still in use: {entry.Instances.Count} of type '{entry.FieldbusType}')");
            }

            if (entry.Instances.Count > 0)
            {
                return;
            }

            // Delete adapters if this was the only instance related to it
            foreach (var adapter in entry.Adapters)
            {
                adapter.Dispose();
            }
            entry.Adapters.Clear();

            fieldbus.Logger.LogInfo.Write($"All Fieldbusses of type '{entry.FieldbusType}'  disposed");
        }

        /// <summary>
        ///   Disposes all running fieldbuses.
        /// </summary>
        public static void Dispose()
        {
            foreach (var type in FieldbusTypes)
            {
                // ToList takes a copy because Dispose(fieldbus) removes items from Instances while
                // this loop runs.
                foreach (var adapter in type.Value.Instances.ToList())
                {
                    Dispose(adapter);
                }
            }

            // Languages are no more needed
            Localization.Clear();

            Logger.WriteInfo(null, "Fieldbus completely disposed");
        }
    }
}
