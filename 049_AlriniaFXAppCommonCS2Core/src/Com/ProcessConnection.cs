/*
 * Builds the WMI connection options and scope used by ComDriver's adapter lookup.
 */
using System.Management;

namespace Alrinia.FX.App.Common.CS2.Core.Com
{
    internal class ProcessConnection
    {
        public static ConnectionOptions ProcessConnectionOptions()
        {
            var options = new ConnectionOptions
            {
                Impersonation = ImpersonationLevel.Impersonate,
                Authentication = AuthenticationLevel.Default,
                EnablePrivileges = true
            };
            return options;
        }

        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {
            var scope = new ManagementScope
            {
                Path = new ManagementPath(@"\\" + machineName + path),
                Options = options
            };

            // Connects before returning, so an unreachable machine or namespace throws here rather
            // than at the first query; machine PC1 with path \root\CIMV2 gives \\PC1\root\CIMV2.
            scope.Connect();
            return scope;
        }
    }
}
