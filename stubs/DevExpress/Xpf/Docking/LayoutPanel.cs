// Stand-in for DevExpress.Xpf.Docking: a dock panel with a caption bar, optional close button and content.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Xpf.Docking
{
    [TemplatePart(Name = "PART_CloseButton", Type = typeof(ButtonBase))]
    public class LayoutPanel : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(object), typeof(LayoutPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty CaptionImageProperty =
            DependencyProperty.Register(nameof(CaptionImage), typeof(ImageSource), typeof(LayoutPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty AllowCloseProperty =
            DependencyProperty.Register(nameof(AllowClose), typeof(bool), typeof(LayoutPanel), new PropertyMetadata(true));

        public static readonly DependencyProperty CloseCommandProperty =
            DependencyProperty.Register(nameof(CloseCommand), typeof(ICommand), typeof(LayoutPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register(nameof(IsActive), typeof(bool), typeof(LayoutPanel),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((LayoutPanel)d).OnIsActiveChanged((bool)e.NewValue)));

        public static readonly DependencyProperty ItemWidthProperty = LayoutGroup.ItemWidthProperty.AddOwner(typeof(LayoutPanel));

        public static readonly DependencyProperty ItemHeightProperty = LayoutGroup.ItemHeightProperty.AddOwner(typeof(LayoutPanel));

        private ButtonBase _closeButton;

        static LayoutPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LayoutPanel), new FrameworkPropertyMetadata(typeof(LayoutPanel)));
        }

        public object Caption
        {
            get => GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }

        public ImageSource CaptionImage
        {
            get => (ImageSource)GetValue(CaptionImageProperty);
            set => SetValue(CaptionImageProperty, value);
        }

        /// <summary>Whether the caption bar shows a close button.</summary>
        public bool AllowClose
        {
            get => (bool)GetValue(AllowCloseProperty);
            set => SetValue(AllowCloseProperty, value);
        }

        /// <summary>Run when the panel's close button is clicked, instead of hiding the panel.</summary>
        public ICommand CloseCommand
        {
            get => (ICommand)GetValue(CloseCommandProperty);
            set => SetValue(CloseCommandProperty, value);
        }

        /// <summary>True for the one panel of its DockLayoutManager that the user works in.</summary>
        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public GridLength ItemWidth
        {
            get => (GridLength)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        public GridLength ItemHeight
        {
            get => (GridLength)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        public override void OnApplyTemplate()
        {
            if (_closeButton != null)
                _closeButton.Click -= OnCloseButtonClick;
            base.OnApplyTemplate();
            _closeButton = GetTemplateChild("PART_CloseButton") as ButtonBase;
            if (_closeButton != null)
                _closeButton.Click += OnCloseButtonClick;
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            if (AllowClose)
                DockLayoutManager.FindOwner(this)?.Close(this);
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            SetCurrentValue(IsActiveProperty, true);
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if ((bool)e.NewValue)
                SetCurrentValue(IsActiveProperty, true);
        }

        private void OnIsActiveChanged(bool isActive)
        {
            if (isActive)
                DockLayoutManager.FindOwner(this)?.Activate(this);
        }
    }

    /// <summary>A panel shown as a document inside a DocumentGroup.</summary>
    public class DocumentPanel : LayoutPanel
    {
        static DocumentPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentPanel), new FrameworkPropertyMetadata(typeof(DocumentPanel)));
        }

        public static readonly DependencyProperty CaptionTemplateProperty =
            DependencyProperty.Register(nameof(CaptionTemplate), typeof(DataTemplate), typeof(DocumentPanel), new PropertyMetadata(null));

        /// <summary>The template that shows the Caption in the document's tab.</summary>
        public DataTemplate CaptionTemplate
        {
            get => (DataTemplate)GetValue(CaptionTemplateProperty);
            set => SetValue(CaptionTemplateProperty, value);
        }
    }
}
