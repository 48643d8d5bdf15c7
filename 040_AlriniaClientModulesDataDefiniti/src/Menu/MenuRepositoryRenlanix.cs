/*
 * Builds and holds a device's main menu from a dataset. Create constructs the repository and then
 * loads it: Load takes the single menu definition with the main menu name, builds the item tree
 * through MenuItemFactory, indexes every item by id in MenuItems, wraps the top level in a root
 * folder, calls Init and then hides chosen items. Hiding looks items up in MenuItems, so it must
 * run after the index is built. One further item is hidden later, when the firmware version value
 * changes, through a subscription kept in CompositeDisposable.
 */
using System.Reactive.Disposables.Fluent;
using Alrinia.Common.General.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using MoreLinq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu
{
	/// <summary>
	/// Main menu of a Renlanix device, built from the menu definition named "Hauptmenü" in the
	/// dataset.
	/// </summary>
	public class MenuRepositoryRenlanix : MenuRepository
	{
		private readonly Dataset _dataSet;
		private readonly ProductVariant _productVariant;
		private readonly DataObjectRepositoryRenlanix _dataObjectRepositoryRenlanix;
		private readonly MenuItemFactory _menuItemFactory;
		private const string MAIN_MENU_NAME = "Hauptmenü";

		/// <summary>
		/// Private so that Create, which always calls Load, is the only way to get an instance.
		/// </summary>
		private MenuRepositoryRenlanix(Dataset dataSet, ProductVariant productVariant,
			DataObjectRepositoryRenlanix dataObjectRepositoryRenlanix, RuleRepository ruleRepository)
		{
			_dataSet = dataSet;
			_productVariant = productVariant;
			_dataObjectRepositoryRenlanix = dataObjectRepositoryRenlanix;
			_menuItemFactory = new MenuItemFactory(
				productVariant, dataObjectRepositoryRenlanix, ruleRepository);
		}

		/// <summary>
		/// Holds folders as well as leaf items, because the flat index includes them.
		/// </summary>
		public IEnumerable<MenuItem> MenuFlatList => MenuItems.Values;

		public static MenuRepositoryRenlanix Create(Dataset dataSet, ProductVariant productVariant,
			DataObjectRepositoryRenlanix dataObjectRepositoryRenlanix, RuleRepository ruleRepository)
		{
			var result = new MenuRepositoryRenlanix(dataSet, productVariant, dataObjectRepositoryRenlanix, ruleRepository);
			result.Load();
			return result;
		}

		/// <summary>
		/// The same data object can sit under several menu entries; DistinctBy keeps only the first
		/// occurrence of each ID.
		/// </summary>
		public IEnumerable<DataObject> GetAllMenuDataObjects(bool onlyVisible = false)
		{
			return (onlyVisible
					? RootFolder.AllActiveChildrenDataObjectVisible
					: RootFolder.AllChildrenDataObject).Select(x => x.DataObject)
				.DistinctBy(x => x.ID);
		}

		public void HideMenuItems()
		{
			var menuItemsToHide = new List<string>();

			menuItemsToHide.Add(DataObjectHelper.GetIdentifier(MenuId.DIS_2934_SetTorqueZeroPointMenuItem));
			menuItemsToHide.Add(DataObjectHelper.GetIdentifier(MenuId.DIS_546_CharacteristicsMenuItem));

			if (_productVariant.ProductType == ProductType.Renlanix)
			{
				var dataObjectRenlanix = _dataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(
					DataObjectHelper.GetIdentifier(ParameterId.PRM_1759_FirmwareVersion));

				if (dataObjectRenlanix != null)
				{
					// Skip(1) ignores the first emitted value, so only later values are checked.
					// Firmware parsed as 6.8.x is below 6.9.0 and hides the MPV home port item;
					// 6.9.0, a later version or an unparsed null version leaves it alone. Nothing
					// here shows it again.
					dataObjectRenlanix.Value.ValueObs.GetSubject(nameof(HideMenuItems))
						.Skip(1)
						.Subscribe(x =>
						{
							EmbeddedVersion.GetVersionAndVariantFromFirmware(x, out var version, out int? _);

							if (version != null && version < new Version(6, 9, 0))
							{
								HideMenuItem(DataObjectHelper.GetIdentifier(MenuId.DIS_1963_MPVHomePortMenuItem));
							}
						}).DisposeWith(CompositeDisposable);
				}
			}

			// These two items are hidden for every product type.
			menuItemsToHide.ForEach(HideMenuItem);
		}

		private void Load()
		{
			// SingleOrDefault throws if more than one definition has this name.
			var menuDefinition =
				_dataSet.MenuDefinition.SingleOrDefault(x => x.Name == MAIN_MENU_NAME);

			// A missing definition and a definition without items both abort loading.
			if (menuDefinition?.MenuItem == null)
			{
				throw new ArgumentException("Menu definition was not found in the loaded dataset");
			}

			var menuItem = _menuItemFactory.Create(menuDefinition.MenuItem);

			// flat list from all childrens
			MenuItems = CreateMenuFlatListRecursive(menuItem).ToDictionary(x => x.Id);

			// rootfolder
			RootFolder = new MenuItemFolder(menuItem, string.Empty, "T_Ribbon_DeviceMenu", null,
				_productVariant.ProductType);

			Init();

			HideMenuItems();
		}

		/// <summary>
		/// Depth-first: a folder's descendants are added before the folder itself.
		/// </summary>
		private static IEnumerable<MenuItem> CreateMenuFlatListRecursive(IEnumerable<MenuItem> menuItem)
		{
			var result = new List<MenuItem>();

			foreach (var item in menuItem)
			{
				if (item is MenuItemFolder folder)
				{
					result.AddRange(CreateMenuFlatListRecursive(folder.Children));
				}

				result.Add(item);
			}

			return result;
		}

		private void HideMenuItem(string id)
		{
			// Ids that are not in the index, such as entries the factory filtered out, are
			// silently ignored.
			if (MenuItems.TryGetValue(id, out var menuItem))
			{
				menuItem.HideAlways();
			}
		}
	}
}
