/*
 * Carries the result of creating operational data: the device's operational data, its product
 * type, and an optional variant, serial number, order number and device tag. The constructor
 * requires the operational data and product type. The other values default to null, and every
 * property can still be set afterwards.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    public class CreateOperationalDataResponse
    {
        public DeviceOperationalData OperationalData { get; set; }

        public ProductType ProductType { get; set; }
        
        public int? Variant { get; set; }
        
        public string SerialNumber { get; set; }
        
        public string OrderNumber { get; set; }
        
        public string DeviceTag { get; set; }
        
        public CreateOperationalDataResponse(DeviceOperationalData operationalData, ProductType productType, int? variant = null, string serialNumber = null, string orderNumber = null, string deviceTag = null)
        {
            OperationalData = operationalData;
            ProductType = productType;
            Variant = variant;
            SerialNumber = serialNumber;
            OrderNumber = orderNumber;
            DeviceTag = deviceTag;
        }
    }
}
