/*
 * Holds two process-wide flags, manufacturer-or-service edition and expert mode, as static fields
 * that any code can read or set; both are false until set.
 */
namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Seven
{
    public static class SevenCDTApplicationEdition
    {
        private static bool _isManufacturerOrServiceEdition;
        private static bool _isExpertMode;

        public static bool IsManufacturerOrServiceEdition
        {
            get { return _isManufacturerOrServiceEdition;}
            set { _isManufacturerOrServiceEdition = value; }
        }

        public static bool IsExpertMode
        {
            get { return _isExpertMode; }
            set { _isExpertMode = value; }
        }
    }
}
