namespace Alrinia.Client.Modules.Utils.FX.Logic.Printing
{
    /// <summary>
    /// One installed printer as Windows reports it (WMI Win32_Printer).
    /// </summary>
    public class PrinterInfo
    {
        /// <summary>Printer name as passed to print jobs (for network printers \\server\share).</summary>
        public string Fullname { get; set; }

        public string PortName { get; set; }

        public bool IsNetworkPrinter { get; set; }

        public bool IsLocalPrinter { get; set; }

        public bool IsDefault { get; set; }

        public override string ToString() => Fullname;
    }
}
