using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection
{
    /// <summary>
    /// One shared observer of the machine's network state. IsOnline follows the operating
    /// system's network availability and ConnectionChanged fires on every change of it.
    /// </summary>
    public class InternetConnectionObserver
    {
        private static readonly Lazy<InternetConnectionObserver> _instance =
            new Lazy<InternetConnectionObserver>(() => new InternetConnectionObserver());

        public static InternetConnectionObserver Instance => _instance.Value;

        public event EventHandler ConnectionChanged;

        public bool IsOnline { get; private set; }

        private InternetConnectionObserver()
        {
            IsOnline = NetworkInterface.GetIsNetworkAvailable();
            NetworkChange.NetworkAvailabilityChanged += (_, e) =>
            {
                IsOnline = e.IsAvailable;
                ConnectionChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// True when the machine is online and inside the company network (AUMAnet): its
        /// Windows domain is set and can be resolved by the DNS servers it sees.
        /// </summary>
        public async Task<bool> IsAumanetAvailable()
        {
            if (!IsOnline)
            {
                return false;
            }

            try
            {
                var domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                if (string.IsNullOrEmpty(domainName))
                {
                    return false;
                }

                var addresses = await Dns.GetHostAddressesAsync(domainName);
                return addresses.Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
