/*
 * Helpers for WMI: one builds options with impersonation and privileges enabled, the other a scope
 * for a remote path.
 */
#region Using Directives

using System.Management;

#endregion Using Directives

namespace Alrinia.FX.App.Common.CS2.Core
{
	#region Class: ProcessConnection

	class ProcessConnection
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
			var connectScope = new ManagementScope
			{
				Path = new ManagementPath(@"\\" + machineName + path),
				Options = options
			};

			// Connects before returning, so connection failures surface here.
			connectScope.Connect();
			return connectScope;
		}
	}

	#endregion Class: ProcessConnection
}
