/*
 * Builds the V2 cloud providers for users, devices, service cases and maintenance, each from a
 * caller-supplied token callback and one of two base URLs. Every create method switches on the
 * requested web service version, which defaults to V2. V2 is the only case handled, so any other
 * version throws ArgumentOutOfRangeException. The useTestUrl flag picks the settable test URL
 * instead of the fixed official one. That choice is made at call time, so a new BASE_URL_TEST
 * value affects only later create calls.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.V2;

namespace Alrinia.Common.Cloud.Provider
{
    public static class CloudProviderFactory
    {
        /// <summary>
        /// Default for the version parameter of every create method; as a const used as an optional
        /// parameter value, it is compiled into each caller's call site.
        /// </summary>
        public const ECloudWebServiceVersion DEFAULT_WEBSERVICE_VERSION = ECloudWebServiceVersion.V2;
        private const string BASE_URL_OFFICIAL = "https://api.cloud-service.example/v2";

        public static string BASE_URL_TEST { get; set; } = "https://test-api.cloud-service.example/v2";

        /// <summary>
        /// Example: CreateUserProvider(getToken) uses V2 and the official URL, while
        /// CreateUserProvider(getToken, useTestUrl: true) uses BASE_URL_TEST as it stands at that
        /// moment.
        /// </summary>
        public static ICloudProviderUser CreateUserProvider(Func<Task<string>> getToken, ECloudWebServiceVersion version = DEFAULT_WEBSERVICE_VERSION, bool useTestUrl = false)
        {
            switch (version)
            {
                case ECloudWebServiceVersion.V2:
                    // The getToken callback is handed on unchanged and is not invoked here.
                    return new CloudProviderV2User(getToken, useTestUrl ? BASE_URL_TEST : BASE_URL_OFFICIAL);
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }

        public static ICloudProviderDevice CreateDeviceProvider(Func<Task<string>> getToken, ECloudWebServiceVersion version = DEFAULT_WEBSERVICE_VERSION, bool useTestUrl = false)
        {
            switch (version)
            {
                case ECloudWebServiceVersion.V2:
                    return new CloudProviderV2Device(getToken, useTestUrl ? BASE_URL_TEST : BASE_URL_OFFICIAL);
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }

        public static ICloudProviderServiceCase CreateServiceCaseProvider(Func<Task<string>> getToken,
            ECloudWebServiceVersion version = DEFAULT_WEBSERVICE_VERSION, bool useTestUrl = false)
        {
            switch (version)
            {
                case ECloudWebServiceVersion.V2:
                    return new CloudProviderV2ServiceCase(getToken, useTestUrl ? BASE_URL_TEST : BASE_URL_OFFICIAL);
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }

        public static ICloudProviderMaintenance CreateMaintenanceProvider(Func<Task<string>> getToken,
            ECloudWebServiceVersion version = DEFAULT_WEBSERVICE_VERSION, bool useTestUrl = false)
        {
            switch (version)
            {
                case ECloudWebServiceVersion.V2:
                    return new CloudProviderV2Maintenance(getToken, useTestUrl ? BASE_URL_TEST : BASE_URL_OFFICIAL);
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }
    }
}
