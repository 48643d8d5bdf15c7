/*
 * Code-behind for a DevExpress ribbon page category. It adds a LiveViewViewModel dependency
 * property that bindings and styles can set, and builds the category from its XAML on
 * construction.
 */
using System.Windows;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.LiveView.Ribbon
{
    public partial class RibbonPageCategoryLiveView : RibbonPageCategory
    {
        public static readonly DependencyProperty LiveViewViewModelProperty = DependencyProperty.Register("LiveViewViewModel", typeof(LiveViewViewModel), typeof(RibbonPageCategoryLiveView), new PropertyMetadata(default(LiveViewViewModel)));
        

        public LiveViewViewModel LiveViewViewModel
        {
            get { return (LiveViewViewModel)GetValue(LiveViewViewModelProperty); }
            set { SetValue(LiveViewViewModelProperty, value); }
        }
        
       public RibbonPageCategoryLiveView()
        {
            InitializeComponent();
        }
    }
}
