using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Window of RENLANIX CS-Line-Family
    /// </summary>
    public class CDT2WindowBase : BaseWindow
    {
        #region Dependency properties

        /// <summary>
        /// Identifies <see cref="AdditionalContent"/>
        /// </summary>
        public static readonly DependencyProperty AdditionalContentProperty =
            DependencyProperty.Register(nameof(AdditionalContent), typeof(object),
                typeof(CDT2WindowBase), new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="HeaderImage"/>
        /// </summary>
        public static readonly DependencyProperty HeaderImageProperty =
            DependencyProperty.Register(nameof(HeaderImage), typeof(Image),
                typeof(CDT2WindowBase), new PropertyMetadata(null, (o, args) => SetHeaderContentTemplateVisibilty(o)));

        /// <summary>
        /// Identifies <see cref="HeaderText"/>
        /// </summary>
        public static readonly DependencyProperty HeaderTextProperty =
            DependencyProperty.Register(nameof(HeaderText),
                typeof(string), typeof(CDT2WindowBase), new PropertyMetadata(null, (o, args) =>
                {
                    // The header area shows only when the text, image or right template is set.
                    SetHeaderContentTemplateVisibilty(o);
                }));

        /// <summary>
        /// Identifies <see cref="HeaderRightContentTemplate"/>
        /// </summary>
        public static readonly DependencyProperty HeaderRightContentTemplateProperty =
            DependencyProperty.Register(nameof(HeaderRightContentTemplate), typeof(DataTemplate),
                typeof(CDT2WindowBase), new PropertyMetadata(null, (o, args) => SetHeaderContentTemplateVisibilty(o)));

        /// <summary>
        /// Identifies <see cref="ShowAdditionalButton"/>
        /// </summary>
        public static readonly DependencyProperty ShowAdditionalButtonProperty =
            DependencyProperty.Register(nameof(ShowAdditionalButton), typeof(bool),
                typeof(CDT2WindowBase), new PropertyMetadata(false));

        /// <summary>
        /// Identifies <see cref="ShowOkButton"/>
        /// </summary>
        public static readonly DependencyProperty ShowOkButtonProperty =
            DependencyProperty.Register(nameof(ShowOkButton), typeof(bool),
                typeof(CDT2WindowBase), new PropertyMetadata(false));

        /// <summary>
        /// Identifies <see cref="ShowCancelButton"/>
        /// </summary>
        public static readonly DependencyProperty ShowCancelButtonProperty =
            DependencyProperty.Register(nameof(ShowCancelButton), typeof(bool),
                typeof(CDT2WindowBase), new PropertyMetadata(false));

        /// <summary>
        /// Identifies <see cref="AdditionalButtonCommand"/>
        /// </summary>
        public static readonly DependencyProperty AdditionalButtonCommandProperty =
            DependencyProperty.Register(nameof(AdditionalButtonCommand), typeof(ICommand),
                typeof(CDT2WindowBase), new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="OkButtonContent"/>
        /// </summary>
        public static readonly DependencyProperty OkButtonContentProperty =
            DependencyProperty.Register(nameof(OkButtonContent), typeof(object),
                typeof(CDT2WindowBase), new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="CancelButtonContent"/>
        /// </summary>
        public static readonly DependencyProperty CancelButtonContentProperty =
            DependencyProperty.Register(nameof(CancelButtonContent), typeof(object),
                typeof(CDT2WindowBase), new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="AdditionalButtonContent"/>
        /// </summary>
        public static readonly DependencyProperty AdditionalButtonContentProperty =
            DependencyProperty.Register(nameof(AdditionalButtonContent), typeof(object),
                typeof(CDT2WindowBase), new PropertyMetadata(null));

        /// <summary>
        /// Identifies <see cref="WindowContentType"/>
        /// </summary>
        public static readonly DependencyProperty WindowContentTypeProperty =
            DependencyProperty.Register(nameof(WindowContentType), typeof(WindowContentType),
                typeof(CDT2WindowBase), new PropertyMetadata(WindowContentType.Default));

        /// <summary>
        /// Identifies <see cref="HeaderContentTemplateVisibility"/>
        /// </summary>
        public static readonly DependencyProperty HeaderContentTemplateVisibilityProperty =
            DependencyProperty.Register(nameof(HeaderContentTemplateVisibility), 
                typeof(Visibility), typeof(CDT2WindowBase), new PropertyMetadata(Visibility.Visible));

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the additional content.
        /// </summary>
        /// <value>
        /// The additional content.
        /// </value>
        public object AdditionalContent
        {
            get
            {
                return GetValue(AdditionalContentProperty);
            }
            set
            {
                SetValue(AdditionalContentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header image.
        /// </summary>
        /// <value>
        /// The header image.
        /// </value>
        public Image HeaderImage
        {
            get => (Image)GetValue(HeaderImageProperty);
            set => SetValue(HeaderImageProperty, value);
        }

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        /// <value>
        /// The header text.
        /// </value>
        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        /// <summary>
        /// Gets or sets the header right content.
        /// </summary>
        /// <value>
        /// The header right content template.
        /// </value>
        public DataTemplate HeaderRightContentTemplate
        {
            get => (DataTemplate)GetValue(HeaderRightContentTemplateProperty);
            set => SetValue(HeaderRightContentTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window has a [Additional] button.
        /// </summary>
        /// <value>
        /// <c>true</c> if [show additional button]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowAdditionalButton
        {
            get => (bool)GetValue(ShowAdditionalButtonProperty);
            set => SetValue(ShowAdditionalButtonProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window has a [Ok] button.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show ok button]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowOkButton
        {
            get => (bool)GetValue(ShowOkButtonProperty);
            set => SetValue(ShowOkButtonProperty, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the window has a [Cancel] button.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show cancel button]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowCancelButton
        {
            get => (bool)GetValue(ShowCancelButtonProperty);
            set => SetValue(ShowCancelButtonProperty, value);
        }

        /// <summary>
        /// Gets or sets the command for the [Additional] button.
        /// </summary>
        /// <value>
        /// The add button command.
        /// </value>
        public ICommand AdditionalButtonCommand
        {
            get => (ICommand)GetValue(AdditionalButtonCommandProperty);
            set => SetValue(AdditionalButtonCommandProperty, value);
        }

        /// <summary>
        /// Gets or sets the content of the [OK] button.
        /// </summary>
        /// <value>
        /// The ok button content.
        /// </value>
        public object OkButtonContent
        {
            get => GetValue(OkButtonContentProperty);
            set => SetValue(OkButtonContentProperty, value);
        }

        /// <summary>
        /// Gets or sets the content of the [Cancel] button.
        /// </summary>
        /// <value>
        /// The cancel button content.
        /// </value>
        public object CancelButtonContent
        {
            get => GetValue(CancelButtonContentProperty);
            set => SetValue(CancelButtonContentProperty, value);
        }

        /// <summary>
        /// Gets or sets the content of the [Additional] button.
        /// </summary>
        /// <value>
        /// The add button content.
        /// </value>
        public object AdditionalButtonContent
        {
            get => GetValue(AdditionalButtonContentProperty);
            set => SetValue(AdditionalButtonContentProperty, value);
        }

        /// <summary>
        /// Gets or sets the type of the window content.
        /// </summary>
        /// <value>
        /// The type of the window content.
        /// </value>
        public WindowContentType WindowContentType
        {
            get => (WindowContentType)GetValue(WindowContentTypeProperty);
            set => SetValue(WindowContentTypeProperty, value);
        }

        /// <summary>
        /// Gets or sets the header content template visibility.
        /// </summary>
        /// <value>
        /// The header content template visibility.
        /// </value>
        public Visibility HeaderContentTemplateVisibility
        {
            get => (Visibility)GetValue(HeaderContentTemplateVisibilityProperty);
            set => SetValue(HeaderContentTemplateVisibilityProperty, value);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CDT2WindowBase"/> class.
        /// </summary>
        public CDT2WindowBase()
        {
            // Every instance gets its template and style from new dictionary instances, in code
            // and not from an implicit style.
            Template = new CDT2WindowBaseResDict().GetTemplate();
            Style = new CDT2WindowBaseResDict().GetStyle();
            //switching position when owner exists
            WindowStartupLocation = Owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
            // The header starts collapsed and is shown once HeaderText, HeaderImage or
            // HeaderRightContentTemplate is set.
            HeaderContentTemplateVisibility = Visibility.Collapsed;

            // The Preview event is tunnelling, so the handler runs before any child control takes
            // the right click.
            PreviewMouseRightButtonDown += CDT2WindowBasePreviewMouseRightButtonDown;
            Closed += CDT2WindowBaseClosed;
        }

        private void CDT2WindowBaseClosed(object sender, EventArgs e)
        {
            // The handler is removed on close so the window does not keep reacting to clicks after
            // it has closed.
            PreviewMouseRightButtonDown -= CDT2WindowBasePreviewMouseRightButtonDown;
        }

        private void CDT2WindowBasePreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            TranslationFeedbackHelper.ShowTranslationFeedbackDialog(Mouse.DirectlyOver, this);
        }

        #endregion

        #region Methods
        /// <summary>
        /// A change of HeaderText, HeaderImage or HeaderRightContentTemplate calls this.
        /// </summary>
        private static void SetHeaderContentTemplateVisibilty(DependencyObject o)
        {
            ((CDT2WindowBase)o).HeaderContentTemplateVisibility = ((CDT2WindowBase)o).HeaderText != null ||
                                                                  ((CDT2WindowBase)o).HeaderImage != null ||
                                                                  ((CDT2WindowBase)o).HeaderRightContentTemplate != null
                 ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
