// Stand-in for DevExpress.Xpf.PdfViewer: a PDF viewer that renders the pages of DocumentSource (Windows.Data.Pdf) as images.
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.DocumentViewer;

namespace DevExpress.Xpf.PdfViewer
{
    [TemplatePart(Name = "PART_BarControl", Type = typeof(DevExpress.Xpf.Bars.BarControl))]
    [TemplatePart(Name = "PART_ScrollViewer", Type = typeof(ScrollViewer))]
    public partial class PdfViewerControl : ItemsControl
    {
        public static readonly DependencyProperty DocumentSourceProperty =
            DependencyProperty.Register(nameof(DocumentSource), typeof(object), typeof(PdfViewerControl),
                new PropertyMetadata(null, (d, e) => ((PdfViewerControl)d).OnDocumentSourceChanged(e.NewValue)));

        private static readonly DependencyPropertyKey DocumentPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(Document), typeof(object), typeof(PdfViewerControl), new PropertyMetadata(null));

        public static readonly DependencyProperty DocumentProperty = DocumentPropertyKey.DependencyProperty;

        private static readonly DependencyPropertyKey PageCountPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(PageCount), typeof(int), typeof(PdfViewerControl), new PropertyMetadata(0));

        public static readonly DependencyProperty PageCountProperty = PageCountPropertyKey.DependencyProperty;

        public static readonly DependencyProperty CurrentPageNumberProperty =
            DependencyProperty.Register(nameof(CurrentPageNumber), typeof(int), typeof(PdfViewerControl),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((PdfViewerControl)d).OnCurrentPageNumberChanged(), CoerceCurrentPageNumber));

        public static readonly DependencyProperty ZoomModeProperty =
            DependencyProperty.Register(nameof(ZoomMode), typeof(ZoomMode), typeof(PdfViewerControl),
                new PropertyMetadata(ZoomMode.ActualSize, (d, e) => ((PdfViewerControl)d).UpdatePageSizes()));

        public static readonly RoutedEvent CurrentPageNumberChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(CurrentPageNumberChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PdfViewerControl));

        public static readonly RoutedEvent DocumentLoadedEvent =
            EventManager.RegisterRoutedEvent(nameof(DocumentLoaded), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PdfViewerControl));

        private ScrollViewer _scrollViewer;
        private bool _updatingFromScroll;
        private int _loadVersion;

        static PdfViewerControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PdfViewerControl), new FrameworkPropertyMetadata(typeof(PdfViewerControl)));
        }

        public PdfViewerControl()
        {
            SizeChanged += (s, e) => UpdatePageSizes();
        }

        /// <summary>The PDF to show: a file path, a file Uri or a Stream; null closes the document.</summary>
        public object DocumentSource
        {
            get => GetValue(DocumentSourceProperty);
            set => SetValue(DocumentSourceProperty, value);
        }

        /// <summary>The loaded document; null while none is loaded.</summary>
        public object Document
        {
            get => GetValue(DocumentProperty);
            private set => SetValue(DocumentPropertyKey, value);
        }

        public int PageCount
        {
            get => (int)GetValue(PageCountProperty);
            private set => SetValue(PageCountPropertyKey, value);
        }

        /// <summary>The 1-based number of the page at the top of the view; 0 without a document.</summary>
        public int CurrentPageNumber
        {
            get => (int)GetValue(CurrentPageNumberProperty);
            set => SetValue(CurrentPageNumberProperty, value);
        }

        public ZoomMode ZoomMode
        {
            get => (ZoomMode)GetValue(ZoomModeProperty);
            set => SetValue(ZoomModeProperty, value);
        }

        public event RoutedEventHandler CurrentPageNumberChanged
        {
            add => AddHandler(CurrentPageNumberChangedEvent, value);
            remove => RemoveHandler(CurrentPageNumberChangedEvent, value);
        }

        public event RoutedEventHandler DocumentLoaded
        {
            add => AddHandler(DocumentLoadedEvent, value);
            remove => RemoveHandler(DocumentLoadedEvent, value);
        }

        public override void OnApplyTemplate()
        {
            if (_scrollViewer != null)
                _scrollViewer.ScrollChanged -= OnScrollChanged;
            base.OnApplyTemplate();
            _scrollViewer = GetTemplateChild("PART_ScrollViewer") as ScrollViewer;
            if (_scrollViewer != null)
                _scrollViewer.ScrollChanged += OnScrollChanged;
        }

        private static object CoerceCurrentPageNumber(DependencyObject d, object value)
        {
            var viewer = (PdfViewerControl)d;
            var number = (int)value;
            if (viewer.PageCount == 0)
                return 0;
            return Math.Max(1, Math.Min(viewer.PageCount, number));
        }

        private async void OnDocumentSourceChanged(object source)
        {
            var version = ++_loadVersion;
            Items.Clear();
            Document = null;
            PageCount = 0;
            CoerceValue(CurrentPageNumberProperty);
            if (source == null)
                return;

            var document = await LoadAsync(source);
            if (version != _loadVersion)
                return;

            for (uint i = 0; i < document.PageCount; i++)
            {
                using (var page = document.GetPage(i))
                using (var stream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
                {
                    await page.RenderToStreamAsync(stream);
                    if (version != _loadVersion)
                        return;
                    stream.Seek(0);
                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.StreamSource = stream.AsStream();
                    bitmap.EndInit();
                    bitmap.Freeze();
                    Items.Add(new Image { Source = bitmap, Margin = new Thickness(0, 0, 0, 8) });
                }
            }

            Document = document;
            PageCount = (int)document.PageCount;
            UpdatePageSizes();
            RaiseEvent(new RoutedEventArgs(DocumentLoadedEvent, this));
            // Going from 0 to page 1 raises CurrentPageNumberChanged.
            SetCurrentValue(CurrentPageNumberProperty, PageCount > 0 ? 1 : 0);
        }

        private static async Task<Windows.Data.Pdf.PdfDocument> LoadAsync(object source)
        {
            switch (source)
            {
                case string path:
                    return await LoadFileAsync(path);
                case Uri uri when uri.IsFile:
                    return await LoadFileAsync(uri.LocalPath);
                case Stream stream:
                    var memory = new MemoryStream();
                    await stream.CopyToAsync(memory);
                    memory.Position = 0;
                    return await Windows.Data.Pdf.PdfDocument.LoadFromStreamAsync(memory.AsRandomAccessStream());
                default:
                    throw new NotSupportedException("Unsupported document source: " + source.GetType().FullName);
            }
        }

        private static async Task<Windows.Data.Pdf.PdfDocument> LoadFileAsync(string path)
        {
            var file = await Windows.Storage.StorageFile.GetFileFromPathAsync(Path.GetFullPath(path));
            return await Windows.Data.Pdf.PdfDocument.LoadFromFileAsync(file);
        }

        /// <summary>FitToVisible scales each page to the visible height; ActualSize shows pages at their size.</summary>
        private void UpdatePageSizes()
        {
            var visibleHeight = _scrollViewer != null && _scrollViewer.ViewportHeight > 0 ? _scrollViewer.ViewportHeight : ActualHeight;
            foreach (var item in Items)
            {
                if (!(item is Image image))
                    continue;
                if (ZoomMode == ZoomMode.FitToVisible && visibleHeight > 0)
                {
                    image.Stretch = System.Windows.Media.Stretch.Uniform;
                    image.Height = Math.Max(0, visibleHeight - image.Margin.Bottom);
                }
                else
                {
                    image.Stretch = System.Windows.Media.Stretch.None;
                    image.Height = double.NaN;
                }
            }
        }

        /// <summary>The current page is the first one whose bottom lies below the top of the view.</summary>
        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (PageCount == 0)
                return;
            double top = 0;
            var number = PageCount;
            for (var i = 0; i < Items.Count; i++)
            {
                if (!(Items[i] is FrameworkElement page))
                    continue;
                top += page.ActualHeight + page.Margin.Top + page.Margin.Bottom;
                if (top > _scrollViewer.VerticalOffset + 1)
                {
                    number = i + 1;
                    break;
                }
            }
            if (number == CurrentPageNumber)
                return;
            _updatingFromScroll = true;
            try
            {
                SetCurrentValue(CurrentPageNumberProperty, number);
            }
            finally
            {
                _updatingFromScroll = false;
            }
        }

        private void OnCurrentPageNumberChanged()
        {
            if (!_updatingFromScroll && CurrentPageNumber > 0 && CurrentPageNumber <= Items.Count)
                (Items[CurrentPageNumber - 1] as FrameworkElement)?.BringIntoView();
            RaiseEvent(new RoutedEventArgs(CurrentPageNumberChangedEvent, this));
        }
    }
}
