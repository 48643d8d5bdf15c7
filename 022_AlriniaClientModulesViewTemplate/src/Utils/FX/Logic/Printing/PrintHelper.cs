using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Alrinia.Client.Modules.Utils.FX.Logic.Printing
{
    /// <summary>
    /// Reads the installed printers from WMI (Win32_Printer).
    /// </summary>
    public static class PrintHelper
    {
        public static List<PrinterInfo> GetInstalledPrinters()
        {
            var printers = new List<PrinterInfo>();
            using var searcher = new ManagementObjectSearcher("SELECT Name, PortName, Network, Local, Default FROM Win32_Printer");
            using var results = searcher.Get();
            foreach (ManagementBaseObject printer in results)
            {
                printers.Add(new PrinterInfo
                {
                    Fullname = printer["Name"] as string,
                    PortName = printer["PortName"] as string ?? string.Empty,
                    IsNetworkPrinter = printer["Network"] is bool network && network,
                    IsLocalPrinter = printer["Local"] is bool local && local,
                    IsDefault = printer["Default"] is bool isDefault && isDefault
                });
                printer.Dispose();
            }

            return printers;
        }

        /// <summary>
        /// Name of the Windows default printer, or null when none is set.
        /// </summary>
        public static string GetDefaultPrinter() =>
            GetInstalledPrinters().FirstOrDefault(x => x.IsDefault)?.Fullname;
    }
}
