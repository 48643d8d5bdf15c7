/*
 * Result of an order lookup. FromOrder is true when the order was found by order number rather
 * than serial number, and the failure constructor leaves Order null.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using System;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public class ERPResultOrder : ERPResult
    {
        public bool FromOrder { get; }

        public ERPOrder Order { get; }

        public ERPResultOrder(ERPError error, Exception ex = null) : base(error, ex)
        {
        }

        public ERPResultOrder(ERPError error, ERPOrder order, bool fromOrder) : base(error)
        {
            Order = order;
            FromOrder = fromOrder;
        }
    }
}
