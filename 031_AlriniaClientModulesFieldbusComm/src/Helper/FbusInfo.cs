using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    public static class FbusInfo
    {
        /// <summary>
        /// Get the fieldbus id and device id from the given object
        /// </summary>
        /// <param name="obj">obj from which to read the id</param>
        /// <param name="fbId">reference to the fieldbus id</param>
        /// <param name="devId">reference to the device id</param>
        public static IFieldbus GetIds(object obj, out int fbId, out int devId)
        {
            IFieldbus fieldbus = null;

            fbId = devId = 0;

            if (obj == null)
                return null;

            // The fieldbus check comes first, so an object that is both a fieldbus and a device is
            // reported only with its fieldbus id.
            var fieldbus1 = obj as IFieldbus;
            if (fieldbus1 != null)
            {
                fieldbus = fieldbus1;
                fbId = fieldbus1.Id;
            }
            else
            {
                if (obj is DeviceBase device)
                {
                    fieldbus = device.Fieldbus;
                    devId = device.Id;
                    // A device is assumed to always have a fieldbus; a null Fieldbus throws here,
                    // unlike the adapter branch below.
                    fbId = fieldbus.Id;
                }
                else
                {
                    if (obj is AdapterBase adapter)
                    {
                        fieldbus = adapter.Fieldbus;
                        // An adapter may have no fieldbus, so fbId stays 0 and null is returned.
                        fbId = fieldbus?.Id ?? 0;
                    }
                }
            }

            return fieldbus;
        }

        /// <summary>
        /// Returns true if the exceptions are enabled for the given fieldbus/device.
        /// </summary>
        public static bool IsExceptionEnabled(object obj)
        {
            // Without an object, or for an unknown type, the global FieldbusException switch
            // decides.
            if (obj == null)
                return FieldbusException.EnableException;
            if (obj is FieldbusBase fieldbus)
                return fieldbus.EnableExceptions;

            return obj is DeviceBase device
                ? device.Fieldbus.EnableExceptions
                : FieldbusException.EnableException;
        }
    }
}
