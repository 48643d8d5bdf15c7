using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using MessageBoxResult = System.Windows.MessageBoxResult;
using System.Windows;
using System.Diagnostics;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing
{
    /// <summary>
    /// Prints one of three sources, chosen by constructor: a TableView, a FrameworkElement rendered
    /// to a bitmap, or a ready bitmap. Print checks them in that order.
    /// </summary>
    public class PrintOut
    {
        private readonly BitmapSource _bitmapSource;
        private readonly TableView _tableView;
        private readonly FrameworkElement _element;
        private readonly int _dpi;
        private readonly System.Windows.Window _owner;
        private Size _originalSize;
        private Size _printingSize;
        private readonly double _sizeFactor;
        private readonly bool _preview;
        public const int MARGIN_RIGHT_LEFT = 40;
        public const int MARGIN_TOP = 60;
        public const int MARGIN_BOTTOM = 30;
        public const int DINA4_WIDTH = 1123;
        public const int DINA4_HEIGHT = 794;
        public const int HEADER_HEIGHT = 93;
        public const int FOOTER_HEIGHT = 78;
        /// <summary>
        /// Size left for the printed image on the page; PrintBitmap centres anything smaller inside
        /// it.
        /// </summary>
        public static Size AvailableRenderSize => new(1033, 613);

        /// <summary>
        /// Print the default datatable of an DevExpress TableView 
        /// </summary>
        /// <param name="tableView">Table view to print</param>
        /// <param name="preview">Print with / Print without</param>
        /// <param name="dataContext">Header and footer data input. If not set, default data is used.</param>
        /// <param name="owner">Owner window</param>
        public PrintOut(TableView tableView, bool preview = true, PrintReportDataContext dataContext = null, System.Windows.Window owner = null)
        {
            _tableView = tableView;
            _preview = preview;
            _owner = owner;
            DataContext = dataContext;
        }

        /// <summary>
        /// Print any FrameworkElement with a custom size. 
        /// </summary>
        /// <param name="element">Element to draw onto the rtb for printing.</param>
        /// <param name="printingSize">Printing size for the control</param>
        /// <param name="preview">Print with / Print without</param>
        /// <param name="dpi">Dpi of the output rendered as bitmap before printing.</param>
        /// <param name="owner">Owner window</param>
        public PrintOut(FrameworkElement element, Size printingSize, bool preview = true, int dpi = 600, System.Windows.Window owner = null)
        {
            _preview = preview;
            _dpi = dpi;
            _owner = owner;
            // Pixels per device-independent unit, e.g. 600 dpi gives 600/96 = 6.25, so a 1000-wide
            // element becomes a 6250-pixel bitmap.
            _sizeFactor = (_dpi)/96d;
            _element = element;
            _printingSize = printingSize;
        }

        /// <summary>
        /// Print any bitmap source
        /// </summary>
        /// <param name="bitmapSource">Bitmap to print</param>
        /// <param name="preview">Print with / Print without</param>
        /// <param name="dataContext">Header and footer data input. If not set, default data is used.</param>
        /// <param name="owner">Owner window</param>
        public PrintOut(BitmapSource bitmapSource, bool preview = true, PrintReportDataContext dataContext = null, System.Windows.Window owner = null)
        {
            DataContext = dataContext;
            _preview = preview;
            // The dpi is truncated to an integer before the factor is computed, so a 95.9 dpi
            // source is treated as 95.
            _dpi = (int)bitmapSource.DpiX;
            _owner = owner;
            _sizeFactor = _dpi / 96d;
            _bitmapSource = bitmapSource;
            // Width and Height are in device-independent units, not pixels, so this matches the
            // centring maths in PrintBitmap.
            _printingSize = new Size(bitmapSource.Width, bitmapSource.Height);
        }

        /// <summary>
        /// Dialog title of the preview dialog
        /// </summary>
        public string DialogTitle { get; set; }

        /// <summary>
        /// Name of the printed document (e.g. SIO Report)
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Data input for header & footer.
        /// </summary>
        public object DataContext
        {
            get;
            set;
        }

        /// <summary>
        /// Original datatemplate of the PrintOut header.
        /// If not set, the default Xaml DataTemplate "DefaultPrintOutHeader" is used instead.
        /// </summary>
        public DataTemplate HeaderTemplate { get; set; }

        /// <summary>
        /// Original datatemplate of the PrintOut footer.
        /// If not set, the default Xaml DataTemplate "DefaultPrintOutFooter" is used instead. 
        /// </summary>
        public DataTemplate FooterTemplate { get; set; }

        public event EventHandler PrintoutRendered;


        /// <summary>
        /// Fires an event signalizing the actual print process (after rendering bitmaps, ...)
        /// </summary>
        /// <param name="e"></param>
        public void OnPrintoutRendered(EventArgs e)
        {
            PrintoutRendered?.Invoke(this, e);
        }

        /// <summary>
        /// Show the default print output
        /// </summary>
        public void Print()
        {
            if(_tableView != null)
            {
                PrintTable();
            }
            else if(_element != null)
            {
                // Captured so the size check below can tell whether a resize, and thus a
                // SizeChanged event, will happen.
                _originalSize = new Size(_element.ActualWidth, _element.ActualHeight);

                //Font aliasing will only work with UIElement if the rendering size is the same as the printing size
                //-> We set the  element size temporarily and wait for size changed
                //-> on size changed the rendering is done
                if(Math.Abs(_printingSize.Width - _originalSize.Width) > double.Epsilon || Math.Abs(_printingSize.Height - _originalSize.Height) > double.Epsilon)
                {
                    _element.Width = this._printingSize.Width;
                    // Subscribed between the two size assignments; if only the height differs, the
                    // width assignment alone raises no event, and the handler still runs after
                    // layout.
                    _element.SizeChanged += ElementOnSizeChanged;
                    _element.Height = this._printingSize.Height;
                }
                else
                {
                    //directly invoke rendering (should never occur in this context as printing size is always different from the original element size)
                    Debug.Assert(false);
                    Render();
                }
            }
            else if (_bitmapSource != null)
            {
                OnPrintoutRendered(EventArgs.Empty);
                

                PrintBitmap(_bitmapSource, _preview);
            }
            
        }

        private void ElementOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            // Unsubscribed first so later layout passes do not render and print again.
            _element.SizeChanged -= ElementOnSizeChanged;

            // ContextIdle waits until layout and rendering at the new size have finished, so the
            // VisualBrush captures the resized element.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(Render),
                                                                 System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        private void Render()
        {
            if(_element != null)
            {
                DrawingVisual drawingVisual = new DrawingVisual();
                DrawingContext drawingContext = drawingVisual.RenderOpen();
                // The VisualBrush is stretched over a rectangle of the printing size, so the
                // element is drawn at that size whatever its current bounds.
                drawingContext.DrawRectangle(new VisualBrush(this._element), null, new System.Windows.Rect(0, 0, this._printingSize.Width, this._printingSize.Height));

                drawingContext.Close();
                RenderTargetBitmap bmp = new RenderTargetBitmap((int)(this._printingSize.Width * _sizeFactor),
                                                                (int)(this._printingSize.Height * _sizeFactor), _dpi,
                                                                _dpi, PixelFormats.Pbgra32);
                bmp.Render(drawingVisual);

                // NaN restores automatic sizing after the capture; the width and height set before
                // printing are not kept.
                this._element.Width = double.NaN;
                this._element.Height = double.NaN;

                // Raised after the bitmap exists but before the preview or print starts, in every
                // path.
                OnPrintoutRendered(EventArgs.Empty);
                
                PrintBitmap(bmp, _preview);
            }
            
        }

        /// <summary>
        /// Print the default datatable of an DevExpress TableView
        /// </summary>
        private void PrintTable()
        {
            // Must run before the link is built, because the link copies DataContext and the
            // templates when it is created.
            CreateDefaultTemplates();
            PrintableControlLink pcl = new PrintableControlLink(_tableView)
            {
                PageFooterData = DataContext,
                PageHeaderData = DataContext,
                PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4,
                Landscape = true,
                Margins = new System.Drawing.Printing.Margins(MARGIN_RIGHT_LEFT, MARGIN_RIGHT_LEFT, MARGIN_TOP, MARGIN_BOTTOM),
                PageHeaderTemplate = HeaderTemplate,
                PageFooterTemplate = FooterTemplate
            };

            OnPrintoutRendered(EventArgs.Empty);

            Print(_preview, pcl);
        }

        
        /// <summary>
        /// Prints the given <see cref="BitmapSource"/> bitmap with predefined margins and size.
        /// </summary>
        /// <param name="bitmap">Bitmap to print</param>
        /// <param name="withPreview"></param>
        private void PrintBitmap(BitmapSource bitmap, bool withPreview)
        {
            FrameworkElementFactory image = new FrameworkElementFactory(typeof(DevExpress.Xpf.Editors.ImageEdit));

            // Free space is split evenly to centre the image, e.g. 1033 - 833 = 200 gives a left
            // offset of 100. A larger image gets offset 0 and is not scaled.
            double xMargin = AvailableRenderSize.Width - _printingSize.Width;
            if (xMargin < 0) xMargin = 0;
            double xMarginLeft = xMargin/2;

            double yMargin = AvailableRenderSize.Height - _printingSize.Height;
            if (yMargin < 0) yMargin = 0;
            double yMarginLeft = yMargin / 2;

            image.SetValue(FrameworkElement.MarginProperty, new Thickness(xMarginLeft, yMarginLeft, 0, 0));
            // The detail template binds to the area's Content, which is filled with the bitmap
            // through slE.Data in CreateDetail.
            image.SetBinding(DevExpress.Xpf.Editors.ImageEdit.SourceProperty, new System.Windows.Data.Binding("Content"));

            DataTemplate templateData = new DataTemplate()
            {
                VisualTree = image
            };

            // Must come before CreateLink, which reads DataContext and the header and footer
            // templates.
            CreateDefaultTemplates();

            SimpleLink simpleLink = CreateLink(templateData);

            simpleLink.CreateDetail += delegate (object slS, CreateAreaEventArgs slE)
            {
                slE.Data = bitmap;
            };

            Print(withPreview, simpleLink);
        }

        private void Print(bool withPreview, LinkBase simpleLink, double zoomFactor = 0.5)
        {
            try
            {
                // The document is built before the choice of preview or direct print, so build
                // errors are also caught below.
                simpleLink.CreateDocument(true);

                if (withPreview)
                {
                    // The preview follows the thread's UI culture, so its texts match the rest of
                    // the application.
                    PrintPreviewDialog dialog = new PrintPreviewDialog(simpleLink, zoomFactor)
                    {
                        Language =
                            System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread
                                                                                           .CurrentUICulture
                                                                                           .IetfLanguageTag)
                    };

                    if (!string.IsNullOrEmpty(DialogTitle)) dialog.Title = DialogTitle;
                    if (_owner != null)
                    {
                        dialog.Owner = _owner;
                        dialog.Icon = _owner.Icon;
                    }

                    dialog.ShowDialog();
                }
                else
                {
                    simpleLink.Print();
                }
            }
            catch (Exception ex)
            {
                // Every failure, from building the document through printing, is shown to the user
                // and not rethrown.
                MessageBoxEx.ShowError(_owner, ex);
            }
        }

        private SimpleLink CreateLink(DataTemplate templateData)
        {
            // Defaults to an empty name, so the link is never created with a null name.
            if (DocumentName == null)
            {
                DocumentName = string.Empty;
            }

            SimpleLink simpleLink = new SimpleLink(DocumentName)
            {
                DetailCount = 1,
                DetailTemplate = templateData,
                PageFooterData = DataContext,
                PageHeaderData = DataContext,
                PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4,
                Landscape = true,
                Margins = new System.Drawing.Printing.Margins(MARGIN_RIGHT_LEFT, MARGIN_RIGHT_LEFT, MARGIN_TOP, MARGIN_BOTTOM),
                PageHeaderTemplate = HeaderTemplate,
                PageFooterTemplate = FooterTemplate
            };
            return simpleLink;
        }

        private void CreateDefaultTemplates()
        {
            // A caller-supplied DataContext is kept; only without one is a default built, showing
            // DocumentName as the header.
            if (DataContext == null)
            {
                if (DocumentName == null)
                {
                    DocumentName = string.Empty;
                }
                DataContext = new PrintReportDataContext()
                {
                    Header = DocumentName
                };
            }

            // Caller templates win; if the resource is missing or not a DataTemplate, the template
            // stays null.
            if (HeaderTemplate == null && 
                PrintingResourceProvider.GetResource("DefaultPrintOutHeader") is DataTemplate headerTemplate)
            {
                HeaderTemplate = headerTemplate;
            }

            if (FooterTemplate == null &&
                PrintingResourceProvider.GetResource("DefaultPrintOutFooter") is DataTemplate footerTemplate)
            {
                FooterTemplate = footerTemplate;
                // The pager format is set only when the default footer is first taken. {0} and {1}
                // are filled with page numbers, e.g. "Page 2 of 5".
                FooterTemplate.Resources[@"PagerFormat"] = SoftwareTexts.T_Ausdruck_Page_1030 + @" {0} " + SoftwareTexts.T_Ausdruck_Of_1031 + @" {1}";
            }
        }
    }
}
