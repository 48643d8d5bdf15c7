/*
 * Maps device types read during discovery to product types: RENLANIX2 and FQM both give AC2,
 * PROFOX and TIGRON both give PROFOX, and SGM gives SGx.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus {

    internal static class SimaExtensions
    {
        public static ProductType GetProductType(this eDeviceType deviceType)
        {
            // Any eDeviceType without a case below stays Undefined, which DiscoverSimaAddr
            // rejects.
            var productType = ProductType.Undefined;
            switch (deviceType)
            {
                case eDeviceType.RENLANIX2:
                    productType = ProductType.AC2;
                    break;
                case eDeviceType.SGM:
                    productType = ProductType.SGx;
                    break;
                case eDeviceType.FQM:
                    productType = ProductType.AC2;
                    break;
                case eDeviceType.PROFOX:
                    productType = ProductType.PROFOX;
                    break;
                case eDeviceType.TIGRON:
                    productType = ProductType.PROFOX;
                    break;
            }
            return productType;
        }
    }
}
