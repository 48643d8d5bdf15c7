// Stand-in for DevExpress.Pdf: printer settings for printing a PDF document.
using System.Drawing.Printing;

namespace DevExpress.Pdf
{
    public enum PdfPrintPageOrientation
    {
        Auto,
        Portrait,
        Landscape
    }

    public enum PdfPrintScaleMode
    {
        ActualSize,
        Fit,
        CustomScale
    }

    /// <summary>How a PDF is printed: the system printer settings plus orientation and scaling.</summary>
    public class PdfPrinterSettings
    {
        public PdfPrinterSettings(PrinterSettings settings)
        {
            Settings = settings ?? new PrinterSettings();
        }

        public PrinterSettings Settings { get; }

        public PdfPrintPageOrientation PageOrientation { get; set; }

        public PdfPrintScaleMode ScaleMode { get; set; }
    }
}
