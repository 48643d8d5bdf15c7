/*
 * Converts device identifiers between forms: a raw integer ident code becomes a DeviceType, and a
 * DeviceType is folded into the broader DeviceProduct family it belongs to.
 */
using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public static class DeviceIdentTypeExtensions
    {
        /// <summary>
        /// Several variants share one product, e.g. AC2_FQM maps to AC2, TIGRON_Safety to TIGRON
        /// and both iMatic versions to iMatic; any DeviceType not listed in the switch throws
        /// ArgumentOutOfRangeException, so a new enum member needs a case here.
        /// </summary>
        public static DeviceProduct MapToDeviceProduct(this DeviceType productType)
        {
            switch (productType)
            {
                case DeviceType.AC2:
                case DeviceType.AC2_FQM:
                    return DeviceProduct.AC2;

                case DeviceType.SGx:
                    return DeviceProduct.SGx;

                case DeviceType.AC1:
                    return DeviceProduct.AC1;

                case DeviceType.AM_01_00:
                case DeviceType.AM_01_0x:
                    return DeviceProduct.AM;

                case DeviceType.Unknown:
                    return DeviceProduct.Unknown;

                case DeviceType.TIGRON:
                case DeviceType.TIGRON_Safety:
                    return  DeviceProduct.TIGRON;

                case DeviceType.PROFOX:
                    return DeviceProduct.PROFOX;

                case DeviceType.MEC3:
                    return DeviceProduct.MEC3;

                case DeviceType.Clicker:
                    return DeviceProduct.Clicker;

                case DeviceType.SEVEN_PR:
                    return DeviceProduct.SEVEN_PR;

                case DeviceType.iMatic_V003:
                case DeviceType.iMatic_V005:
                    return DeviceProduct.iMatic;

                case DeviceType.Rotork:
                    return DeviceProduct.Rotork;

                case DeviceType.TestType:
                    return DeviceProduct.TestProduct;
            }

            throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
        }

        /// <summary>
        /// Casts the integer to DeviceType by numeric value; callers that need a named member can
        /// check with Enum.IsDefined, as DeviceValues.DeviceType does.
        /// </summary>
        public static DeviceType MapToDeviceType(this int identTypeValue)
        {
            try
            {
                return  (DeviceType)identTypeValue;
            }
            catch
            {
                return DeviceType.Unknown;
            }
        }
    }
}
