/*
 * Chooses the concrete web data provider for a service version and passes it the token callback
 * and optional logger, so callers work only through the shared provider interface.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Common.DeviceWebData.Provider.Interfaces;
using Alrinia.Common.DeviceWebData.Provider.V1;
using Alrinia.Common.DeviceWebData.Provider.V2;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;

namespace Alrinia.Common.DeviceWebData.Provider
{
    public static class DeviceWebDataProviderFactory
    {
        public static IDeviceWebDataProvider Create(WebServiceVersion version, Func<Task<string>> getToken, ILogger logger = null)
        {
            switch (version)
            {
                // None returns null rather than a provider, so callers must check the result; any
                // value other than the three listed members throws.
                case WebServiceVersion.None:
                    return null;
                case WebServiceVersion.V1:
                    return new DeviceWebDataProviderV1(getToken, logger);
                case WebServiceVersion.V2:
                    return new DeviceWebDataProviderV2(getToken, logger);
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }
    }
}
