// Stand-in for DevExpress.Mvvm.UI: ViewModelExtensions, attached properties that pass view model links down.
using System.Windows;

namespace DevExpress.Mvvm.UI
{
    public static class ViewModelExtensions
    {
        /// <summary>When set on a view, its view model gets the parent view's view model as ParentViewModel (if it has that property).</summary>
        public static readonly DependencyProperty EnableParentViewModelProperty =
            DependencyProperty.RegisterAttached("EnableParentViewModel", typeof(bool), typeof(ViewModelExtensions), new PropertyMetadata(false));

        public static bool GetEnableParentViewModel(DependencyObject d) => (bool)d.GetValue(EnableParentViewModelProperty);

        public static void SetEnableParentViewModel(DependencyObject d, bool value) => d.SetValue(EnableParentViewModelProperty, value);
    }
}
