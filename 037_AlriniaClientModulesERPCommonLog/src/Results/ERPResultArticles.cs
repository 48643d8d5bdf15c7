/*
 * Result of reading an order with its articles. The failure constructor leaves Order null and
 * FromOrder false, and FromOrder marks an order found by order number.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using System;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public class ERPResultArticles : ERPResult
    {
        public ERPOrder Order { get; }

        public bool FromOrder { get; }

        public ERPResultArticles(ERPError error, Exception ex = null) : base(error, ex)
        {
        }

        public ERPResultArticles(ERPError error, ERPOrder order, bool fromOrder) : base(error)
        {
            Order = order;
            FromOrder = fromOrder;
        }
    }
}
