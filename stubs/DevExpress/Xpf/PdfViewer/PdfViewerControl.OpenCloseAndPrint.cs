// Stand-in for DevExpress.Xpf.PdfViewer: opening, closing and printing the shown document.
using System;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Pdf;

namespace DevExpress.Xpf.PdfViewer
{
    public partial class PdfViewerControl
    {
        private ICommand _closeDocumentCommand;

        /// <summary>Loads the file; DocumentLoaded is raised once its pages are ready.</summary>
        public void OpenDocument(string filePath)
        {
            DocumentSource = filePath;
        }

        /// <summary>Closes the document (releases the file).</summary>
        public ICommand CloseDocumentCommand => _closeDocumentCommand ??= new CloseCommand(this);

        /// <summary>
        /// Prints the loaded pages on the printer the settings name (the default printer when none),
        /// one page image per sheet; with showPrintDialog the user confirms the printer first.
        /// </summary>
        public void Print(PdfPrinterSettings printerSettings, bool showPrintDialog)
        {
            var dialog = new PrintDialog();
            var printerName = printerSettings?.Settings?.PrinterName;
            if (!string.IsNullOrEmpty(printerName))
            {
                dialog.PrintQueue = new LocalPrintServer().GetPrintQueues().FirstOrDefault(q => q.FullName == printerName || q.Name == printerName)
                                    ?? throw new InvalidOperationException("Printer not found: " + printerName);
            }

            if (showPrintDialog && dialog.ShowDialog() != true)
                return;

            var pageWidth = dialog.PrintableAreaWidth;
            var pageHeight = dialog.PrintableAreaHeight;
            foreach (var image in Items.OfType<Image>())
            {
                var source = image.Source;
                if (source == null)
                    continue;
                var width = source.Width;
                var height = source.Height;
                var landscape = printerSettings?.PageOrientation == PdfPrintPageOrientation.Landscape
                                || (printerSettings?.PageOrientation == PdfPrintPageOrientation.Auto && width > height);
                var sheetWidth = landscape ? pageHeight : pageWidth;
                var sheetHeight = landscape ? pageWidth : pageHeight;
                var scale = printerSettings?.ScaleMode == PdfPrintScaleMode.Fit || width > sheetWidth || height > sheetHeight
                    ? Math.Min(sheetWidth / width, sheetHeight / height)
                    : 1.0;

                var visual = new DrawingVisual();
                using (var dc = visual.RenderOpen())
                {
                    if (landscape)
                    {
                        dc.PushTransform(new RotateTransform(90, 0, 0));
                        dc.PushTransform(new TranslateTransform(0, -pageWidth));
                    }
                    dc.DrawImage(source, new Rect(0, 0, width * scale, height * scale));
                }
                dialog.PrintVisual(visual, "PDF");
            }
        }

        private sealed class CloseCommand : ICommand
        {
            private readonly PdfViewerControl _owner;

            public CloseCommand(PdfViewerControl owner)
            {
                _owner = owner;
            }

            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) => true;

            public void Execute(object parameter) => _owner.DocumentSource = null;
        }
    }
}
