/*
 * Extends the shared ERPOrder, whose constructor takes the order number, with an IfaxServerName
 * fixed once at construction.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1
{
    public class ERPOrderV1 : ERPOrder
    {
        public string IfaxServerName { get; }

        public ERPOrderV1(string orderNumber, string ifaxServerName) : base(orderNumber)
        {
            IfaxServerName = ifaxServerName;
        }
    }
}
