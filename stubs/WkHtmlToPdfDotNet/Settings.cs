// Stand-in for WkHtmlToPdf-DotNet: the document and settings types the PDF generator fills in.
using System.Collections.Generic;

namespace WkHtmlToPdfDotNet
{
    public enum PaperKind
    {
        A4
    }

    public enum Orientation
    {
        Portrait,
        Landscape
    }

    public enum ColorMode
    {
        Color
    }

    /// <summary>Page margins in millimetres.</summary>
    public class MarginSettings
    {
        public double? Top { get; set; }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }
    }

    public class GlobalSettings
    {
        public ColorMode? ColorMode { get; set; }

        public Orientation? Orientation { get; set; }

        public PaperKind PaperSize { get; set; }

        public MarginSettings Margins { get; set; } = new MarginSettings();
    }

    public class WebSettings
    {
        public string DefaultEncoding { get; set; }
    }

    public class HeaderSettings
    {
        /// <summary>Path or URL of an HTML file drawn as the page header.</summary>
        public string HtmlUrl { get; set; }
    }

    /// <summary>One HTML object (here: HTML text) rendered into the document.</summary>
    public class ObjectSettings
    {
        public string HtmlContent { get; set; }

        public WebSettings WebSettings { get; set; } = new WebSettings();

        public HeaderSettings HeaderSettings { get; set; } = new HeaderSettings();
    }

    public class HtmlToPdfDocument
    {
        public GlobalSettings GlobalSettings { get; set; } = new GlobalSettings();

        public List<ObjectSettings> Objects { get; } = new List<ObjectSettings>();
    }
}
