/*
 * Shows a PDF in a DevExpress PdfViewer inside a window whose button and checkbox texts, language
 * and button visibility are set through dependency properties. The viewer's Loaded event applies
 * the zoom and hands it PdfFileSource. Its DocumentLoaded event refreshes the pagination editor's
 * binding. Its CurrentPageNumberChanged event copies the page count, the current page and a
 * last-page flag into internal properties. AcceptCommand and RejectCommand end the window with
 * DialogResult true or false, while CloseCommand only closes it; closing clears the viewer's
 * document source.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.PdfViewer;
using GalaSoft.MvvmLight;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using WPFFolderBrowser;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.LegalTexts
{
    /// <summary>
    ///     Interaction logic for AcceptConditions.xaml
    /// </summary>
    public partial class AcceptConditions : BaseWindow
    {
        /// <summary>
        /// This code reads the path only in the viewer's Loaded handler, so a value set after that
        /// is not passed to the viewer from here.
        /// </summary>
        public static readonly DependencyProperty PdfFileSourceProperty = DependencyProperty.Register("PdfFileSource",
            typeof(string), typeof(AcceptConditions),
            new PropertyMetadata(null));

        /// <summary>
        /// These defaults apply whenever a caller leaves a text unset: CreateInstance never sets
        /// CloseButtonText, so it stays "Close".
        /// </summary>
        public static readonly DependencyProperty AcceptButtonTextProperty =
            DependencyProperty.Register("AcceptButtonText", typeof(string),
                typeof(AcceptConditions), new PropertyMetadata("Accept"));

        public static readonly DependencyProperty RejectButtonTextProperty =
            DependencyProperty.Register("RejectButtonText", typeof(string),
                typeof(AcceptConditions), new PropertyMetadata("Reject"));

        public static readonly DependencyProperty CloseButtonTextProperty =
            DependencyProperty.Register("CloseButtonText", typeof(string),
                typeof(AcceptConditions), new PropertyMetadata("Close"));

        public static readonly DependencyProperty CheckBoxTextProperty = DependencyProperty.Register("CheckBoxText",
            typeof(string), typeof(AcceptConditions),
            new PropertyMetadata("CheckBoxText"));

        public static readonly DependencyProperty HideButtonsProperty = DependencyProperty.Register("HideButtons",
            typeof(bool), typeof(AcceptConditions), new PropertyMetadata(false));

        /// <summary>
        /// Page state is written only by PdfViewerOnCurrentPageNumberChanged, so it stays at 0 and
        /// false until the viewer first reports a page change.
        /// </summary>
        internal static readonly DependencyProperty PageCountProperty = DependencyProperty.Register("PageCount",
            typeof(int), typeof(AcceptConditions),
            new PropertyMetadata(0));

        internal static readonly DependencyProperty CurrentPageNumberProperty =
            DependencyProperty.Register("CurrentPageNumber", typeof(int), typeof(AcceptConditions),
                new PropertyMetadata(0));

        internal static readonly DependencyProperty IsLastPageProperty = DependencyProperty.Register("IsLastPage",
            typeof(bool), typeof(AcceptConditions), new PropertyMetadata(false));

        /// <summary>
        /// Static field initializers run in text order, so this field must stay above
        /// LanguageProperty; declared below it, the property's default metadata would capture null.
        /// </summary>
        private static readonly XmlLanguage DefaultXmlLanguage = XmlLanguage.GetLanguage(new CultureInfo("en-GB").IetfLanguageTag);

        /// <summary>
        /// The Language wrapper below hides the inherited FrameworkElement.Language, so assignments
        /// made through an AcceptConditions reference go to this separately registered property.
        /// </summary>
        public static readonly DependencyProperty LanguageProperty = DependencyProperty.Register(
            "Language", typeof(XmlLanguage), typeof(AcceptConditions), new PropertyMetadata(DefaultXmlLanguage));

        public AcceptConditions()
        {
            // The commands come before InitializeComponent: the buttons bind to them while it builds
            // the tree, and these properties raise no change. InitializeComponent must run before
            // the handlers below, because PdfViewer only exists after it.
            AcceptCommand = ReactiveCommand.Create(AcceptCmd);
            RejectCommand = ReactiveCommand.Create(RejectCmd);
            CloseCommand = ReactiveCommand.Create(CloseCmd);
            InitializeComponent();
            // This is the viewer's own Loaded event, not the window's; the zoom and the document
            // source are applied there.
            PdfViewer.Loaded += AcceptConditionsOnLoaded;
            PdfViewer.CurrentPageNumberChanged += PdfViewerOnCurrentPageNumberChanged;
            PdfViewer.DocumentLoaded += PdfViewerOnDocumentLoaded;

            Loaded += (sender, args) =>
            {
                WindowHelper.HideMinimizeAndMaximizeButtons(this);
            };
        }

        /// <summary>
        /// Walks the viewer's template for the bar named PART_BarControl and a link holding a
        /// PaginationBarItem, and returns quietly if either is absent; SingleOrDefault throws if
        /// more than one link holds one.
        /// </summary>
        private void PdfViewerOnDocumentLoaded(object sender, RoutedEventArgs e)
        {
            var barControl = VisualTreeHelpers.FindChild<BarControl>(PdfViewer, "PART_BarControl");
            if (barControl == null)
            {
                return;
            }

            IEnumerable<BarItemLinkInfo> barItems = VisualTreeHelpers.FindChildren<BarItemLinkInfo>(barControl);
            BarItemLinkInfo paginationBarItemLinkInfo = barItems.SingleOrDefault(x => x.Item != null && x.Item.GetType() == typeof(PaginationBarItem));

            // sets the maximum page count for the navigation textbox being added at the bottom
            if (paginationBarItemLinkInfo == null)
            {
                return;
            }
            // UpdateTarget reads the bound source value into the editor again now that the
            // document and its page count exist; the ?. skips this when EditValue carries no
            // binding.
            SpinEdit textbox = VisualTreeHelpers.FindChild<SpinEdit>(PdfViewer, null);
            var bindingExpression = textbox.GetBindingExpression(SpinEdit.EditValueProperty);
            bindingExpression?.UpdateTarget();
        }

        /// <summary>
        /// The document is assigned only when none is open and the path is non-empty, so a repeated
        /// Loaded does not reload a document already shown.
        /// </summary>
        private void AcceptConditionsOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            PdfViewer.ZoomMode = ZoomMode.FitToVisible;

            if (PdfViewer.Document == null && !string.IsNullOrEmpty(PdfFileSource))
            {
                PdfViewer.DocumentSource = PdfFileSource;
            }
        }

        /// <summary>
        /// Only the texts, title and path are set, so CloseButtonText, HideButtons, Language and
        /// Owner keep their defaults.
        /// </summary>
        public static AcceptConditions CreateInstance(string acceptButtonText, string rejectButtonText, string checkBoxText, string title, string pdfDocumentLocation)
        {
            var acceptanceCheckerWindow = new AcceptConditions
            {
                AcceptButtonText = acceptButtonText,
                CheckBoxText = checkBoxText,
                RejectButtonText = rejectButtonText,
                Title = title,
                PdfFileSource = pdfDocumentLocation
            };
            return acceptanceCheckerWindow;
        }

        /// <summary>
        /// Static handler that finds its window by climbing exactly three Parent links, from viewer
        /// to grid to panel to window; if the XAML nesting changes, the lookup yields null and the
        /// page properties silently stop updating.
        /// </summary>
        private static void PdfViewerOnCurrentPageNumberChanged(object o, RoutedEventArgs routedEventArgs)
        {
            var pdfViewer = o as PdfViewerControl;

            if (pdfViewer == null)
            {
                return;
            }
            
            var grid = pdfViewer.Parent as FrameworkElement;
            var panel = grid?.Parent as FrameworkElement;
            var pdfView = panel?.Parent as AcceptConditions;

            if (pdfView == null)
            {
                return;
            }
            
            pdfView.PageCount = pdfViewer.PageCount;
            pdfView.CurrentPageNumber = pdfViewer.CurrentPageNumber;
            // With a 5-page document, IsLastPage becomes true on page 5 and false on any earlier
            // page.
            pdfView.IsLastPage = pdfViewer.PageCount == pdfView.CurrentPageNumber;
        }

        public string PdfFileSource
        {
            get => (string) GetValue(PdfFileSourceProperty);
            set => SetValue(PdfFileSourceProperty, value);
        }

        internal int PageCount
        {
            get => (int) GetValue(PageCountProperty);
            set => SetValue(PageCountProperty, value);
        }

        internal int CurrentPageNumber
        {
            get => (int) GetValue(CurrentPageNumberProperty);
            set => SetValue(CurrentPageNumberProperty, value);
        }

        internal bool IsLastPage
        {
            get => (bool) GetValue(IsLastPageProperty);
            set => SetValue(IsLastPageProperty, value);
        }

        public ReactiveCommand<RxVoid, RxVoid> AcceptCommand { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> RejectCommand { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CloseCommand { get; set; }

        /// <summary>
        /// WPF throws InvalidOperationException when DialogResult is set on a window not opened
        /// through ShowDialog, so Reject and Accept fit only modal display, whereas CloseCmd calls
        /// Close and works either way.
        /// </summary>
        private void RejectCmd()
        {
            DialogResult = false;
        }

        private void AcceptCmd()
        {
            DialogResult = true;
        }

        public bool HideButtons
        {
            get => (bool) GetValue(HideButtonsProperty);
            set => SetValue(HideButtonsProperty, value);
        }

        public XmlLanguage Language
        {
            get => (XmlLanguage) GetValue(LanguageProperty);
            set => SetValue(LanguageProperty, value);
        }

        private void CloseCmd()
        {
            Close();
        }

        public string RejectButtonText
        {
            get => (string) GetValue(RejectButtonTextProperty);
            set => SetValue(RejectButtonTextProperty, value);
        }

        public string AcceptButtonText
        {
            get => (string) GetValue(AcceptButtonTextProperty);
            set => SetValue(AcceptButtonTextProperty, value);
        }

        public string CheckBoxText
        {
            get => (string) GetValue(CheckBoxTextProperty);
            set => SetValue(CheckBoxTextProperty, value);
        }

        public string CloseButtonText
        {
            get => (string) GetValue(CloseButtonTextProperty);
            set => SetValue(CloseButtonTextProperty, value);
        }

        /// <summary>
        /// The source is cleared and the page handler detached before the base call raises Closing;
        /// the Loaded and DocumentLoaded handlers stay attached.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (PdfViewer != null)
            {
                PdfViewer.DocumentSource = null;
                PdfViewer.CurrentPageNumberChanged -= PdfViewerOnCurrentPageNumberChanged;
            }

            base.OnClosing(e);
        }
    }
}
