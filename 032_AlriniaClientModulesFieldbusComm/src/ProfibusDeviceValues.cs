/*
 * Stores the Profibus ident number in the base DeviceValues under its property's name; both the
 * getter and the constructor use nameof, so the key stays in step if the property is renamed.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus
{
    public class ProfibusDeviceValues : DeviceValues
    {
        public DeviceValue ProfibusIdentNumber
        {
            get
            {
                return Get(nameof(ProfibusIdentNumber));
            }
        }

        /// <summary>
        /// Init all device values.
        /// </summary>
        public ProfibusDeviceValues()
        {
            Add(nameof(ProfibusIdentNumber), 0x0BBE, true);
        }
    }
}
