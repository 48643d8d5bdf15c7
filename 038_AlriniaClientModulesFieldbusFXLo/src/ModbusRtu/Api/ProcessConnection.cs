/*
 * Supplies WMI connection settings with impersonation and privileges enabled, and a scope that is
 * already connected, which FindComPorts uses to query devices.
 */
using System.Management;
namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.ModbusRtu.Api
{
	internal class ProcessConnection
	{
		public static System.Management.ConnectionOptions ProcessConnectionOptions()
		{
			return new System.Management.ConnectionOptions
			{
				Impersonation = System.Management.ImpersonationLevel.Impersonate,
				Authentication = System.Management.AuthenticationLevel.Default,
				EnablePrivileges = true
			};
		}

		/// <summary>
		/// Builds the path as "\\" + machineName + path, e.g. "\\PC01\root\CIMV2". It connects
		/// before returning, so connection failures throw here and not in the later query.
		/// </summary>
		public static System.Management.ManagementScope ConnectionScope(string machineName, System.Management.ConnectionOptions options, string path)
		{
			System.Management.ManagementScope managementScope = new System.Management.ManagementScope();
			managementScope.Path = new System.Management.ManagementPath("\\\\" + machineName + path);
			managementScope.Options = options;
			managementScope.Connect();
			return managementScope;
		}
	}
}
