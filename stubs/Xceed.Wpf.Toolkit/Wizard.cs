// Stand-in for Xceed.Wpf.Toolkit: a wizard showing one of its pages at a time.
using System.Windows;
using System.Windows.Controls;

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
            DependencyProperty.Register(nameof(CanSelectNextPage), typeof(bool?), typeof(WizardPage), new PropertyMetadata(null));

        public static readonly DependencyProperty CanFinishProperty =
            DependencyProperty.Register(nameof(CanFinish), typeof(bool?), typeof(WizardPage), new PropertyMetadata(null));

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
    }

    /// <summary>Holds wizard pages and shows CurrentPage (the first page until set).</summary>
    public class Wizard : ItemsControl
    {
        public static readonly DependencyProperty CurrentPageProperty =
            DependencyProperty.Register(nameof(CurrentPage), typeof(WizardPage), typeof(Wizard), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public WizardPage CurrentPage
        {
            get => (WizardPage)(GetValue(CurrentPageProperty) ?? (Items.Count > 0 ? Items[0] : null));
            set => SetValue(CurrentPageProperty, value);
        }
    }
}
