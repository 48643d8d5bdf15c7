// Stand-in for Xceed.Wpf.Toolkit: a wizard showing one of its pages at a time.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Xceed.Wpf.Toolkit.Core;

namespace Xceed.Wpf.Toolkit
{
    public class WizardPage : ContentControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(WizardPage), new PropertyMetadata(null));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly DependencyProperty CanSelectNextPageProperty =
            DependencyProperty.Register(nameof(CanSelectNextPage), typeof(bool?), typeof(WizardPage), new PropertyMetadata(null, OnCanChanged));

        public static readonly DependencyProperty CanFinishProperty =
            DependencyProperty.Register(nameof(CanFinish), typeof(bool?), typeof(WizardPage), new PropertyMetadata(null, OnCanChanged));

        /// <summary>Whether Next is enabled on this page (null: as the wizard decides).</summary>
        public bool? CanSelectNextPage
        {
            get => (bool?)GetValue(CanSelectNextPageProperty);
            set => SetValue(CanSelectNextPageProperty, value);
        }

        /// <summary>Whether Finish is enabled on this page (null: as the wizard decides).</summary>
        public bool? CanFinish
        {
            get => (bool?)GetValue(CanFinishProperty);
            set => SetValue(CanFinishProperty, value);
        }

        private static void OnCanChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (LogicalTreeHelper.GetParent(d) as Wizard)?.UpdateButtons();
        }
    }

    /// <summary>
    /// Holds wizard pages and shows CurrentPage (the first page until set), with Back, Next, Finish
    /// and Cancel buttons below it. Next raises Next and, unless a handler cancels, moves to the
    /// following page; Finish raises Finish and, unless cancelled, closes the window; Cancel closes
    /// the window.
    /// </summary>
    [TemplatePart(Name = "PART_BackButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_NextButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_FinishButton", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_CancelButton", Type = typeof(ButtonBase))]
    public class Wizard : ItemsControl
    {
        public static readonly DependencyProperty CurrentPageProperty =
            DependencyProperty.Register(nameof(CurrentPage), typeof(WizardPage), typeof(Wizard),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((Wizard)d).UpdateButtons()));

        public static readonly RoutedEvent NextEvent =
            EventManager.RegisterRoutedEvent(nameof(Next), RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Wizard));

        public static readonly RoutedEvent FinishEvent =
            EventManager.RegisterRoutedEvent(nameof(Finish), RoutingStrategy.Bubble, typeof(CancelRoutedEventHandler), typeof(Wizard));

        private ButtonBase _backButton;
        private ButtonBase _nextButton;
        private ButtonBase _finishButton;
        private ButtonBase _cancelButton;

        static Wizard()
        {
            var root = new FrameworkElementFactory(typeof(DockPanel));
            var buttons = new FrameworkElementFactory(typeof(StackPanel));
            buttons.SetValue(DockPanel.DockProperty, Dock.Bottom);
            buttons.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            buttons.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Right);
            buttons.AppendChild(CreateButton("PART_BackButton", "< Back"));
            buttons.AppendChild(CreateButton("PART_NextButton", "Next >"));
            buttons.AppendChild(CreateButton("PART_FinishButton", "Finish"));
            buttons.AppendChild(CreateButton("PART_CancelButton", "Cancel"));
            root.AppendChild(buttons);
            var page = new FrameworkElementFactory(typeof(ContentPresenter));
            page.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(CurrentPageProperty));
            root.AppendChild(page);
            TemplateProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(new ControlTemplate(typeof(Wizard)) { VisualTree = root }));
        }

        private static FrameworkElementFactory CreateButton(string name, string content)
        {
            var button = new FrameworkElementFactory(typeof(Button), name);
            button.SetValue(ContentControl.ContentProperty, content);
            button.SetValue(MarginProperty, new Thickness(2));
            button.SetValue(MinWidthProperty, 75d);
            return button;
        }

        public WizardPage CurrentPage
        {
            get => (WizardPage)(GetValue(CurrentPageProperty) ?? (Items.Count > 0 ? Items[0] : null));
            set => SetValue(CurrentPageProperty, value);
        }

        /// <summary>Raised when Next is clicked; setting Cancel keeps the current page.</summary>
        public event CancelRoutedEventHandler Next
        {
            add => AddHandler(NextEvent, value);
            remove => RemoveHandler(NextEvent, value);
        }

        /// <summary>Raised when Finish is clicked; setting Cancel keeps the window open.</summary>
        public event CancelRoutedEventHandler Finish
        {
            add => AddHandler(FinishEvent, value);
            remove => RemoveHandler(FinishEvent, value);
        }

        public override void OnApplyTemplate()
        {
            if (_backButton != null) _backButton.Click -= OnBackClick;
            if (_nextButton != null) _nextButton.Click -= OnNextClick;
            if (_finishButton != null) _finishButton.Click -= OnFinishClick;
            if (_cancelButton != null) _cancelButton.Click -= OnCancelClick;
            base.OnApplyTemplate();
            _backButton = GetTemplateChild("PART_BackButton") as ButtonBase;
            _nextButton = GetTemplateChild("PART_NextButton") as ButtonBase;
            _finishButton = GetTemplateChild("PART_FinishButton") as ButtonBase;
            _cancelButton = GetTemplateChild("PART_CancelButton") as ButtonBase;
            if (_backButton != null) _backButton.Click += OnBackClick;
            if (_nextButton != null) _nextButton.Click += OnNextClick;
            if (_finishButton != null) _finishButton.Click += OnFinishClick;
            if (_cancelButton != null) _cancelButton.Click += OnCancelClick;
            UpdateButtons();
        }

        /// <summary>The first page is the current one until a page is set.</summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (GetValue(CurrentPageProperty) == null && Items.Count > 0)
                SetCurrentValue(CurrentPageProperty, Items[0]);
            UpdateButtons();
        }

        /// <summary>Back needs a previous page, Next a following page the current page allows, Finish a page that can finish.</summary>
        internal void UpdateButtons()
        {
            var page = CurrentPage;
            var index = page == null ? -1 : Items.IndexOf(page);
            if (_backButton != null)
                _backButton.IsEnabled = index > 0;
            if (_nextButton != null)
                _nextButton.IsEnabled = index >= 0 && index < Items.Count - 1 && page.CanSelectNextPage != false;
            if (_finishButton != null)
                _finishButton.IsEnabled = page?.CanFinish == true;
        }

        private void OnBackClick(object sender, RoutedEventArgs e)
        {
            var index = Items.IndexOf(CurrentPage);
            if (index > 0)
                CurrentPage = (WizardPage)Items[index - 1];
        }

        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            var index = Items.IndexOf(CurrentPage);
            if (index < 0 || index >= Items.Count - 1)
                return;
            var args = new CancelRoutedEventArgs(NextEvent, this);
            RaiseEvent(args);
            if (!args.Cancel)
                CurrentPage = (WizardPage)Items[index + 1];
        }

        private void OnFinishClick(object sender, RoutedEventArgs e)
        {
            var args = new CancelRoutedEventArgs(FinishEvent, this);
            RaiseEvent(args);
            if (!args.Cancel)
                Window.GetWindow(this)?.Close();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this)?.Close();
        }
    }
}
