/*
 * Turns an ERPWebServiceVersion into the matching concrete ERPProvider, choosing the V1 or V2
 * implementation with a switch so callers can work only with the abstract type.
 */
using System;
using Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1;
using Alrinia.Client.Modules.ERP.Common.Logic.Providers.V2;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers
{
    public static class ERPProviderFactory
    {
        public static ERPProvider Create(ERPWebServiceVersion version)
        {
            ERPProvider result;

            switch (version)
            {
                // None yields null rather than an exception, so callers must null-check the
                // result.
                case ERPWebServiceVersion.None:
                    result = null;
                    break;
                case ERPWebServiceVersion.V1:
                    result = new ERPProviderV1();
                    break;
                case ERPWebServiceVersion.V2:
                    result = new ERPProviderV2();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }

            return result;
        }
    }
}
