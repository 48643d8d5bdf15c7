/*
 * Pairs an order with its devices and keeps a filtered list of the configurable ones.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
	public class ERPOrderInfoWithSerialNumbers
	{
		public List<ERPOrderDevice> ErpOrderDevices { get; }

		public List<ERPOrderDevice> ConfigurableErpOrderDevices { get; }

		public ERPOrderInfo ErpOrderInfo { get; set; }

		internal ERPOrderInfoWithSerialNumbers(ERPOrderInfo orderInfo, List<ERPOrderDevice> devices)
		{
			ErpOrderDevices = devices;
			ErpOrderInfo = orderInfo;
			// Computed once here, so later changes to ErpOrderDevices do not update it; a null
			// device list gives null.
			ConfigurableErpOrderDevices = ErpOrderDevices?.Where(x => x.IsConfigurable).ToList();
		}
	}
}
