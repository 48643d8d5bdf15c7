/*
 * Code-behind of the menu view. It exposes a bindable Menu dependency property of type
 * MenuViewModel with no default value, so the menu is null until a host sets or binds it, and the
 * XAML can bind to this property.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.UserControls
{
    /// <summary>
    /// Interaction logic for MenuUserControl.xaml
    /// </summary>
    public partial class MenuUserControl : UserControl
    {
        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register(
            "Menu",
            typeof(MenuViewModel),
            typeof(MenuUserControl));


        public MenuViewModel Menu
        {
            get => (MenuViewModel)GetValue(MenuProperty);
            set => SetValue(MenuProperty, value);
        }


        public MenuUserControl()
        {
            InitializeComponent();
        }
    }
}
