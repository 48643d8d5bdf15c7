/*
 * Holds the state of one submenu level in the device configuration view: the folder it shows, the
 * chosen item, and its expanded, active and closed flags. Setters use MvvmLight's Set, which
 * raises PropertyChanged only on a real change. SelectedItem, IsActive and IsClosed then also
 * raise their own event.
 */
using System;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Models
{
    /// <summary>
    /// One submenu selection item
    /// </summary>
    public class SubMenu : ViewModelBase
    {
        #region Fields

        private MenuItemFolder _parent;
        private MenuItem _selectedItem;
        private Boolean _isExpanded;
        private Boolean _isActive;
        private Boolean _isClosed;

        #endregion


        #region Events

        public event EventHandler IsClosedChanged;

        public event EventHandler SelectedItemChanged;

        public event EventHandler IsActiveChanged;

        #endregion


        #region Constructor

        /// <summary>
        /// No handler can be attached before the constructor returns, so setting IsActive to true
        /// here raises IsActiveChanged with nobody listening. IsClosed = false changes nothing
        /// because the field already starts false. MainViewModel is read once from
        /// ViewModelLocator.Instance, so that locator must exist before any SubMenu is built.
        /// </summary>
        public SubMenu(MenuItemFolder parent, Boolean isMainDetailSubMenu, DeviceConfigViewModel deviceConfigViewModel)
        {
            Parent = parent;
            IsMainDetailSubMenu = isMainDetailSubMenu;
            DeviceConfigViewModel = deviceConfigViewModel;

            MainViewModel = ViewModelLocator.Instance.MainViewModel;
            IsClosed = false;
            IsActive = true;
        }

        #endregion


        #region Properties

        public MainViewModel MainViewModel { get; }

        public MenuItemFolder Parent
        {
            get => _parent;
            set => Set(() => Parent, ref _parent, value);
        }

        public MenuItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                // The event fires after PropertyChanged and only when Set returns true, so
                // assigning the item that is already selected raises neither.
                if (Set(() => SelectedItem, ref _selectedItem, value)) SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This means the menu that opens the detail of the master detail view or
        /// the menu of the menu container view with a master detail view.
        /// </summary>
        public Boolean IsMainDetailSubMenu { get; }

        public DeviceConfigViewModel DeviceConfigViewModel { get; }

        public Boolean IsExpanded
        {
            get => _isExpanded;
            set => Set(() => IsExpanded, ref _isExpanded, value);
        }

        public Boolean IsActive
        {
            get => _isActive;
            set
            {
                if (Set(() => IsActive, ref _isActive, value)) IsActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Boolean IsClosed
        {
            get => _isClosed;
            set
            {
                if (Set(() => IsClosed, ref _isClosed, value)) IsClosedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Raises IsActiveChanged only when the submenu was inactive; on an active submenu it does
        /// nothing.
        /// </summary>
        public void Activate()
        {
            IsActive = true;
        }

        /// <summary>
        /// Repeated calls raise IsClosedChanged only once, since later calls find the flag already
        /// true.
        /// </summary>
        public void Close()
        {
            IsClosed = true;
        }

        #endregion
    }
}
