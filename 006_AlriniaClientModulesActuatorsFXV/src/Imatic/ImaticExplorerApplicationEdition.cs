/*
 * Holds two process-wide flags as static fields that any code can read or set: the edition
 * (manufacturer or service versus user) and expert mode, both false until something sets them.
 */
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic
{
    public static class ImaticExplorerApplicationEdition
    {
        private static bool _isManufacturerOrServiceEdition;
        private static bool _isExpertMode;

        /// <summary>
        ///     Anwendungsvariante: Hersteller (IsManufacturerOrServiceEdition = true), Anwender (IsManufacturerOrServiceEdition
        ///     = false)
        /// </summary>
        public static bool IsManufacturerOrServiceEdition
        {
            get => _isManufacturerOrServiceEdition;
            set => _isManufacturerOrServiceEdition = value;
        }

        /// <summary>
        /// Like the edition flag, this is a plain static value with no change notification, so
        /// readers only see a new value when they read it again.
        /// </summary>
        public static bool IsExpertMode
        {
            get => _isExpertMode;
            set => _isExpertMode = value;
        }
    }
}
