using Alrinia.Common.General.Actuator;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus {

    internal static class SimaExtensions
    {
        /// <summary>
        /// Maps a station device type to a product type. Types not listed give Undefined, which
        /// discovery skips.
        /// </summary>
        public static ProductType GetProductType(this eDeviceType deviceType)
        {
            var productType = ProductType.Undefined;
            switch (deviceType)
            {
                case eDeviceType.RENLANIX2:
                    productType = ProductType.AcExeNt;
                    break;
                case eDeviceType.SGM:
                    productType = ProductType.Sgd;
                    break;
                case eDeviceType.FQM:
                    productType = ProductType.AcExeNt;
                    break;
                case eDeviceType.PROFOX:
                    productType = ProductType.Profox;
                    break;
                case eDeviceType.TIGRON:
                    productType = ProductType.Profox;
                    break;
            }
            return productType;
        }
    }
}
