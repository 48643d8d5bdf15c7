/*
 * The code-behind of the ribbon user control. It declares three untyped dependency properties, for
 * the categories, the application menu and the help menu, that the XAML markup binds to. It also
 * handles two events raised by the markup. One handler cancels every ribbon popup menu before it
 * appears. The other deletes the selected entry from an item list.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    /// <summary>
    /// Interaction logic for RibbonControl.xaml
    /// </summary>
    public partial class RibbonControl : UserControl
    {
        /// <summary>
        /// Typed as object with a null default, so any source can be bound.
        /// </summary>
        public static readonly DependencyProperty CategoriesSourceProperty =
            DependencyProperty.Register("CategoriesSource", typeof(object), typeof(RibbonControl), new PropertyMetadata(null));

        public object CategoriesSource
        {
            get { return GetValue(CategoriesSourceProperty); }
            set { SetValue(CategoriesSourceProperty, value); }
        }

        public static readonly DependencyProperty AppMenuSourceProperty =
            DependencyProperty.Register("AppMenuSource", typeof(object), typeof(RibbonControl), new PropertyMetadata(null));

        public object AppMenuSource
        {
            get { return GetValue(AppMenuSourceProperty); }
            set { SetValue(AppMenuSourceProperty, value); }
        }

        public static readonly DependencyProperty HelpMenuSourceProperty =
            DependencyProperty.Register("HelpMenuSource", typeof(object), typeof(RibbonControl), new PropertyMetadata(null));

        public object HelpMenuSource
        {
            get { return GetValue(HelpMenuSourceProperty); }
            set { SetValue(HelpMenuSourceProperty, value); }
        }

        public RibbonControl()
        {
            InitializeComponent();
        }

        private void RibbonControl_OnRibbonPopupMenuShowing(object sender, RibbonPopupMenuShowingEventArgs e)
        {
            // Setting Cancel on every call stops the ribbon's popup menu from opening.
            e.Cancel = true;
        }

        /// <summary>
        /// Removes the selected entry of an item list; the list reports it through ItemRemoved.
        /// </summary>
        private void RemoveButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext must be an ItemList; any other type throws
            // InvalidCastException.
            var list = ((ItemList)((FrameworkElement)sender).DataContext).TranslatableSelectableList;
            list.Remove(list.SelectedItem);
        }
    }
}
