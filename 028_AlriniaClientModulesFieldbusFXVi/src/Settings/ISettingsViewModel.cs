using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.FX.View.Settings {
    /// <summary>
    /// Settings operations of a fieldbus settings view model, as its callers use them.
    /// </summary>
    public interface ISettingsViewModel {
        /// <summary>
        /// Set the selected adapter; settings are loaded from file when doUpdateFromFile is true.
        /// </summary>
        void SetAdapter(IAdapter adapter, bool doUpdateFromFile = true);

        /// <summary>
        /// Load the settings; doUpdate takes the new values from the device.
        /// </summary>
        bool Load(bool doUpdate = false);

        /// <summary>
        /// Save the settings.
        /// </summary>
        bool Save();

        /// <summary>
        /// Reset all settings to the last values.
        /// </summary>
        void Reset();

        /// <summary>
        /// Update all settings from the device.
        /// </summary>
        void Update();

        /// <summary>
        /// Set all settings to the default values.
        /// </summary>
        void Default();

        /// <summary>
        /// Release the settings.
        /// </summary>
        void Dispose(bool fromUnload = false);
    }
}
