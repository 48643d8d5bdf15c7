using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.UserControls
{
    /// <summary>
    /// Interaction logic for MenuUserControl.xaml
    /// </summary>
    public partial class MenuUserControl : UserControl
    {
        /// <summary>
        /// Holds the menu for the whole view: the folder tree shows it and the content grid is
        /// handed it.
        /// </summary>
        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register(
            "Menu",
            typeof(MenuViewModel),
            typeof(MenuUserControl));


        public MenuViewModel Menu
        {
            get => (MenuViewModel)GetValue(MenuProperty);
            set => SetValue(MenuProperty, value);
        }


        /// <summary>
        /// The embedded grid is public for outside access to its column events.
        /// </summary>
        public MenuUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A folder chosen in the tree becomes the menu's selected folder, whose items the grid
        /// shows.
        /// </summary>
        private void FolderTreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is MenuItemFolder folder) Menu.SelectedFolder = folder;
        }
    }
}
