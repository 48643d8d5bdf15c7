/*
 * Ribbon page category code-behind that exposes the special motors overview view model as a
 * dependency property, so XAML bindings can read and set it.
 */
using Alrinia.FX.App.CDT2.Ui.SpecialMotors.ViewModel;


using System.Windows;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.SpecialMotors.View.Ribbon
{
    public partial class RibbonPageCategorySpecialMotors : RibbonPageCategory
    {
        /// <summary>
        /// The default is null, so the getter returns null until something assigns the property.
        /// </summary>
        public static readonly DependencyProperty SpecialMotorsOverviewViewModelProperty = DependencyProperty.Register(nameof(SpecialMotorsOverviewViewModel), typeof(SpecialMotorsOverviewViewModel), typeof(RibbonPageCategorySpecialMotors), new PropertyMetadata(null));

        public SpecialMotorsOverviewViewModel SpecialMotorsOverviewViewModel
        {
            // The cast reads the value stored through the dependency property system rather than a
            // backing field.
            get => (SpecialMotorsOverviewViewModel) GetValue(SpecialMotorsOverviewViewModelProperty);
            set => SetValue(SpecialMotorsOverviewViewModelProperty, value);
        }

        public RibbonPageCategorySpecialMotors()
        {
            InitializeComponent();
        }
    }
}
