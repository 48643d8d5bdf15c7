using System;
using System.IO;
using WkHtmlToPdfDotNet;

namespace Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF
{
    /// <summary>
    /// The one HTML-to-PDF converter of the process (the native renderer allows only one), shared
    /// by every PDF export.
    /// </summary>
    public class PdfGeneratorSingleton
    {
        private readonly SynchronizedConverter _converter;

        public static PdfGeneratorSingleton Instance { get; } = new PdfGeneratorSingleton();

        /// <summary>
        /// Raised with the converter's message when a conversion fails; may come from a worker
        /// thread.
        /// </summary>
        public event EventHandler<string> ErrorOccured;

        private PdfGeneratorSingleton()
        {
            _converter = new SynchronizedConverter(new PdfTools());
            _converter.Error += (sender, args) => ErrorOccured?.Invoke(this, args.Message);
        }

        /// <summary>
        /// Renders the HTML into a PDF written to outputFile. Margins are in millimetres. With
        /// useHeaderFile the HTML file headerFile is drawn as the header of every page. Returns
        /// false (after ErrorOccured) when the converter produced nothing.
        /// </summary>
        public bool Generate(string html, string outputFile, string headerFile, PaperKind paperKind, Orientation orientation, ColorMode colorMode,
            double marginTop, double marginBottom, double marginLeft, double marginRight, bool useHeaderFile)
        {
            var document = new HtmlToPdfDocument
            {
                GlobalSettings =
                {
                    ColorMode = colorMode,
                    Orientation = orientation,
                    PaperSize = paperKind,
                    Margins = new MarginSettings { Top = marginTop, Bottom = marginBottom, Left = marginLeft, Right = marginRight }
                }
            };

            var objectSettings = new ObjectSettings
            {
                HtmlContent = html,
                WebSettings = { DefaultEncoding = "utf-8" }
            };
            if (useHeaderFile && !string.IsNullOrEmpty(headerFile))
            {
                objectSettings.HeaderSettings.HtmlUrl = headerFile;
            }

            document.Objects.Add(objectSettings);

            var pdf = _converter.Convert(document);
            if (pdf == null || pdf.Length == 0)
            {
                return false;
            }

            File.WriteAllBytes(outputFile, pdf);
            return true;
        }
    }
}
