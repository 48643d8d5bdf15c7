/*
 * Holds text values that printout page headers and footers can bind to; each one starts out null.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing
{
    public class PrintReportDataContext
    {
        public string Header { get; set; }
        public string CommissioningNumber { get; set; }
        public string SerialNumber { get; set; }
        public string DeviceType { get; set; }
    }
}
