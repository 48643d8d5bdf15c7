/*
 * BaseWindowCard is a WPF dialog window built on BaseWindow. It takes its look from the
 * "BaseWindowCard Template" resource and exposes dependency properties for that template to bind
 * to: a header, up to three buttons with their commands and content, a card background and a busy
 * layer. The constructor assigns local values that override several registered defaults, makes the
 * OK command set DialogResult to true, and binds the OK and Cancel captions to localized texts.
 * Once the window is loaded, it clears the WS_SYSMENU bit from the native window style. Header
 * visibility is not set by callers; the change callbacks of the three header properties recompute
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Base{
    /// <summary>
    /// A card-style dialog window whose template binds to the dependency properties declared below.
    /// </summary>
    public class BaseWindowCard : BaseWindow
    {
        public object AdditionalContent
        {
            get => GetValue(AdditionalContentProperty);
            set => SetValue(AdditionalContentProperty, value);
        }

        public Image HeaderImage
        {
            get => (Image) GetValue(HeaderImageProperty);
            set => SetValue(HeaderImageProperty, value);
        }

        public string HeaderText
        {
            get => (string) GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public DataTemplate HeaderRightContentTemplate
        {
            get => (DataTemplate) GetValue(HeaderRightContentTemplateProperty);
            set => SetValue(HeaderRightContentTemplateProperty, value);
        }

        /// <summary>
        /// The setter is private because the value is derived from HeaderText, HeaderImage and
        /// HeaderRightContentTemplate by SetHeaderContentTemplateVisibilty, and is also set once in
        /// the constructor.
        /// </summary>
        public Visibility HeaderContentTemplateVisibilty
        {
            get => (Visibility) GetValue(HeaderContentTemplateVisibiltyProperty);
            private set => SetValue(HeaderContentTemplateVisibiltyProperty, value);
        }

        public bool ShowAdditionalButton
        {
            get => (bool) GetValue(ShowAdditionalButtonProperty);
            set => SetValue(ShowAdditionalButtonProperty, value);
        }

        public bool ShowOkButton
        {
            get => (bool) GetValue(ShowOkButtonProperty);
            set => SetValue(ShowOkButtonProperty, value);
        }

        public bool ShowCancelButton
        {
            get => (bool) GetValue(ShowCancelButtonProperty);
            set => SetValue(ShowCancelButtonProperty, value);
        }

        public ICommand AdditionalButtonCmd
        {
            get => (ICommand) GetValue(AdditionalButtonCmdProperty);
            set => SetValue(AdditionalButtonCmdProperty, value);
        }

        public ICommand OkButtonCmd
        {
            get => (ICommand) GetValue(OkButtonCmdProperty);
            set => SetValue(OkButtonCmdProperty, value);
        }

        public ICommand CancelButtonCmd
        {
            get => (ICommand) GetValue(CancelButtonCmdProperty);
            set => SetValue(CancelButtonCmdProperty, value);
        }

        public object OkButtonContent
        {
            get => GetValue(OkButtonContentProperty);
            set => SetValue(OkButtonContentProperty, value);
        }

        public object CancelButtonContent
        {
            get => GetValue(CancelButtonContentProperty);
            set => SetValue(CancelButtonContentProperty, value);
        }

        public object AdditionalButtonContent
        {
            get => GetValue(AdditionalButtonContentProperty);
            set => SetValue(AdditionalButtonContentProperty, value);
        }

        public Brush CardBackground
        {
            get => (Brush) GetValue(CardBackgroundProperty);
            set => SetValue(CardBackgroundProperty, value);
        }

        public double BusyIndicatorWidth
        {
            get => (double) GetValue(BusyIndicatorWidthProperty);
            set => SetValue(BusyIndicatorWidthProperty, value);
        }

        public bool ShowBusyLayer
        {
            get => (bool) GetValue(ShowBusyLayerProperty);
            set => SetValue(ShowBusyLayerProperty, value);
        }

        /// <summary>
        /// These are the Win32 index for reading the window style through GetWindowLong and the
        /// style bit for the system menu. Both are used only by OnLoaded.
        /// </summary>
        private const int GWL_STYLE   = -16;
        private const int WS_SYSMENU  = 0x00080000;

        /// <summary>
        /// These P/Invoke declarations let OnLoaded read the native window style and write it back
        /// after changing one bit.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)] private static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")] private static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, int dwNewLong);


        public BaseWindowCard()
        {
            // The `as` cast gives null if the key maps to something other than a ControlTemplate.
            Template                    = BaseTemplatesResourceDict["BaseWindowCardTemplate"] as ControlTemplate;
            // These are local values, so they take precedence over the registered defaults and
            // over any style setters. The registered defaults are null for the background and
            // false for the OK and Cancel flags, so without these lines both buttons would be
            // hidden.
            CardBackground              = Brushes.White;
            ShowAdditionalButton        = false;
            ShowOkButton                = true;
            ShowCancelButton            = true;
            // Starts collapsed even though the registered default is Visible; it only turns
            // Visible once a header property changed callback runs.
            HeaderContentTemplateVisibilty = Visibility.Collapsed;
            // This overrides the registered default of 0.0, which would give the busy indicator no
            // width.
            BusyIndicatorWidth          = 30;
            // This keeps the card out of the taskbar. ShowBusyLayer is also switched on here,
            // although its registered default is false.
            ShowInTaskbar               = false;
            ShowBusyLayer               = true;

            // Setting DialogResult to true closes a window opened with ShowDialog, and WPF throws
            // InvalidOperationException if the window was not shown as a dialog. CancelButtonCmd
            // and AdditionalButtonCmd keep their null defaults unless a caller assigns them.
            OkButtonCmd                 = new RelayCommand(() => DialogResult = true);
            // Using nameof keeps the binding path in step with the SoftwareTexts property name. A
            // binding is used instead of a plain assignment so the caption follows the source
            // object if it raises change notifications.
            BindingOperations.SetBinding(this, OkButtonContentProperty, new Binding(nameof(Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Ok))
            {
                Source = LocalizationService.Instance.SoftwareTexts
            });
            BindingOperations.SetBinding(this, CancelButtonContentProperty, new Binding(nameof(Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Cancel))
            {
                Source = LocalizationService.Instance.SoftwareTexts
            });

            // The style change waits for Loaded because WindowInteropHelper.Handle is zero until
            // the native window exists.
            Loaded             += OnLoaded;
        }

        /// <summary>
        /// This removes the system-menu bit from the native window style after the window has been
        /// created.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e){
            IntPtr windowHandle = new WindowInteropHelper(this).Handle;
            // The current style is read, masked and written back, so only WS_SYSMENU changes. For
            // example, a style with the 0x00080000 bit set loses just that bit, and a style
            // without it is written back unchanged.
            SetWindowLong(windowHandle, GWL_STYLE, GetWindowLong(windowHandle, GWL_STYLE) & ~WS_SYSMENU);
        }

        /// <summary>
        /// Shows the header area when any of text, image or right template is set. The
        /// HeaderText, HeaderImage and HeaderRightContentTemplate callbacks call this.
        /// </summary>
        private static void SetHeaderContentTemplateVisibilty(DependencyObject o){
            ((BaseWindowCard) o).HeaderContentTemplateVisibilty = (((BaseWindowCard) o).HeaderText   != null ||
                                                                   ((BaseWindowCard) o).HeaderImage != null ||
                                                                   ((BaseWindowCard) o).HeaderRightContentTemplate != null)
                                                                     ? Visibility.Visible
                                                                     : Visibility.Collapsed;
        }
                                                 
        #region Dependency properties

        /// <summary>
        /// Extra content for the template to place. There is no callback, so setting it does not
        /// affect header visibility.
        /// </summary>
        public static readonly DependencyProperty AdditionalContentProperty = 
            DependencyProperty.Register ( "AdditionalContent", typeof(object), typeof(BaseWindowCard), new PropertyMetadata(null));

        /// <summary>
        /// The type is an Image control rather than an ImageSource. Any change, including back to
        /// null, reruns the header visibility check.
        /// </summary>
        public static readonly DependencyProperty HeaderImageProperty = 
            DependencyProperty.Register ( "HeaderImage", typeof(Image), typeof(BaseWindowCard), new PropertyMetadata(null, (o, args) => SetHeaderContentTemplateVisibilty(o)));

        /// <summary>
        /// Only null counts as absent, so an empty string still makes the header visible.
        /// </summary>
        public static readonly DependencyProperty HeaderTextProperty = 
            DependencyProperty.Register ( "HeaderText", typeof(string), typeof(BaseWindowCard), new PropertyMetadata(null,
                                                                                                                         new PropertyChangedCallback((o, args) =>
                                                                                                                         {
                                                                                                                             SetHeaderContentTemplateVisibilty(o);
                                                                                                                         })));

        /// <summary>
        /// This is a template for the right side of the header. Setting it to non-null shows the
        /// header even when HeaderText and HeaderImage are both null.
        /// </summary>
        public static readonly DependencyProperty HeaderRightContentTemplateProperty = 
            DependencyProperty.Register ( "HeaderRightContentTemplate", typeof(DataTemplate), typeof(BaseWindowCard), new PropertyMetadata(null, (o, args) => SetHeaderContentTemplateVisibilty(o)));

        /// <summary>
        /// No callback is registered here; the value is only written by the constructor and by
        /// SetHeaderContentTemplateVisibilty.
        /// </summary>
        public static readonly DependencyProperty HeaderContentTemplateVisibiltyProperty = 
            DependencyProperty.Register ( "HeaderContentTemplateVisibilty", typeof(Visibility), typeof(BaseWindowCard), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ShowAdditionalButtonProperty = 
            DependencyProperty.Register ( "ShowAdditionalButton", typeof(bool), typeof(BaseWindowCard), new PropertyMetadata(false));

        /// <summary>
        /// The registered default is false, but every instance starts with true because the
        /// constructor assigns it.
        /// </summary>
        public static readonly DependencyProperty ShowOkButtonProperty = 
            DependencyProperty.Register ( "ShowOkButton", typeof(bool), typeof(BaseWindowCard), new PropertyMetadata(false));

        /// <summary>
        /// As with ShowOkButton, the constructor's true replaces this false default on every
        /// instance.
        /// </summary>
        public static readonly DependencyProperty ShowCancelButtonProperty = 
            DependencyProperty.Register ( "ShowCancelButton", typeof(bool), typeof(BaseWindowCard), new PropertyMetadata(false));

        public static readonly DependencyProperty AdditionalButtonCmdProperty = 
            DependencyProperty.Register ( "AdditionalButtonCmd", typeof(ICommand), typeof(BaseWindowCard), new PropertyMetadata(null));

        /// <summary>
        /// The constructor fills this with a RelayCommand, so a caller who wants other behaviour
        /// for OK must replace it.
        /// </summary>
        public static readonly DependencyProperty OkButtonCmdProperty = 
            DependencyProperty.Register ( "OkButtonCmd", typeof(ICommand), typeof(BaseWindowCard), new PropertyMetadata(null));

        public static readonly DependencyProperty CancelButtonCmdProperty = 
            DependencyProperty.Register ( "CancelButtonCmd", typeof(ICommand), typeof(BaseWindowCard), new PropertyMetadata(null));

        /// <summary>
        /// The constructor binds this to the localized OK text. Assigning a plain value later
        /// replaces that binding.
        /// </summary>
        public static readonly DependencyProperty OkButtonContentProperty = 
            DependencyProperty.Register ( "OkButtonContent", typeof(object), typeof(BaseWindowCard), new PropertyMetadata(null));

        /// <summary>
        /// The constructor binds this to the localized Cancel text in the same way as the OK
        /// caption.
        /// </summary>
        public static readonly DependencyProperty CancelButtonContentProperty = 
            DependencyProperty.Register ( "CancelButtonContent", typeof(object), typeof(BaseWindowCard), new PropertyMetadata(null));

        public static readonly DependencyProperty AdditionalButtonContentProperty = 
            DependencyProperty.Register ( "AdditionalButtonContent", typeof(object), typeof(BaseWindowCard), new PropertyMetadata(null));

        /// <summary>
        /// The default is null, and the constructor assigns white.
        /// </summary>
        public static readonly DependencyProperty CardBackgroundProperty = 
            DependencyProperty.Register ( "CardBackground", typeof(Brush), typeof(BaseWindowCard), new PropertyMetadata(null));

        /// <summary>
        /// The default must be the double literal 0.0 because metadata defaults must match the
        /// property type exactly; an int 0 would make registration throw.
        /// </summary>
        public static readonly DependencyProperty BusyIndicatorWidthProperty = 
            DependencyProperty.Register ( "BusyIndicatorWidth", typeof(double), typeof(BaseWindowCard), new PropertyMetadata(0.0));

        /// <summary>
        /// The registered default is false, but the constructor sets it to true, so the busy layer
        /// is on unless a caller turns it off.
        /// </summary>
        public static readonly DependencyProperty ShowBusyLayerProperty = 
            DependencyProperty.Register ( "ShowBusyLayer", typeof(bool), typeof(BaseWindowCard), new PropertyMetadata(false));

        #endregion
    }
}
