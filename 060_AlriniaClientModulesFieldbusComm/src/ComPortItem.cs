/*
 * Lists serial ports by querying WMI for Plug and Play devices with no configuration error,
 * keeping only those whose caption contains "(COM". FindComPortItems connects through
 * ProcessConnection, which builds impersonating connection options and an already connected scope
 * on the local machine. Each matching caption then becomes a ComPortItem holding a short port
 * name, the full caption and the PnP device id when one is present.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class ComPortItem
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Pid { get; set; }


        public static List<ComPortItem> FindComPortItems(string portFilter = null)
        {
            var comList = new List<ComPortItem>();

            const string WmiQueryString = "SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0";
            // ConnectionScope calls Connect, so a failure to reach WMI throws here, before any
            // query runs.
            var connOpts = ProcessConnection.ProcessConnectionOptions();
            var conScope = ProcessConnection.ConnectionScope(Environment.MachineName, connOpts, @"\root\CIMV2");
            var condSearcher = new ManagementObjectSearcher(conScope, new ObjectQuery(WmiQueryString));
            using (condSearcher)
            {
                foreach (var queryObj in condSearcher.Get())
                {
                    if (queryObj != null && queryObj["Caption"] != null)
                    {
                        var name = queryObj["Caption"].ToString();
                        if (name.Contains("(COM"))
                        {
                            // A null or empty filter keeps every port. Otherwise the filter is a
                            // plain substring match on the caption, so "COM1" also matches
                            // "COM10".
                            if (string.IsNullOrEmpty(portFilter) || name.Contains(portFilter))
                            {
                                var item = new ComPortItem();
                                // Takes the text from the last "(COM" to the end and strips the
                                // parentheses, so "USB Serial Port (COM3)" gives "COM3".
                                item.Name = name.Substring(name.LastIndexOf("(COM", StringComparison.Ordinal))
                                    .Replace("(", string.Empty).Replace(")", string.Empty);
                                item.Description = name;
                                if (queryObj["PNPDeviceID"] != null)
                                    item.Pid = queryObj["PNPDeviceID"].ToString();
                                comList.Add(item);
                            }
                        }
                    }
                }
            }

            return comList;
        }
    }


    internal class ProcessConnection
    {
        public static ConnectionOptions ProcessConnectionOptions()
        {
            return new ConnectionOptions
            {
                Impersonation = ImpersonationLevel.Impersonate,
                Authentication = AuthenticationLevel.Default,
                EnablePrivileges = true
            };
        }

        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {
            var connectScope = new ManagementScope();
            // The path joins machine and namespace, for example \\MYPC\root\CIMV2.
            connectScope.Path = new ManagementPath(@"\\" + machineName + path);
            connectScope.Options = options;
            connectScope.Connect();

            return connectScope;
        }
    }
}
