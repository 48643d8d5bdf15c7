/*
 * Holds the identifying and purchase-order details of one order position, with no behavior of its
 * own.
 */
using System;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
    public class AC1OrderDetails
    {
        public int OrderNumber { get; set; }
        public int Position { get; set; }
        public string SerialNumber { get; set; }
        public string Project { get; set; }
        public string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// Stored as text, so no date parsing or format check happens here.
        /// </summary>
        public string PurchaseOrderDate { get; set; }
    }
}
