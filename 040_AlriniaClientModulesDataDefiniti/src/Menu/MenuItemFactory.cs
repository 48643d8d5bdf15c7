/*
 * Turns the entries of a dataset's menu export into MenuItem objects. The public Create skips
 * entries whose Usage lacks the tool suite value, dispatches each remaining entry on its numeric
 * Type, and drops null results and empty folders. CreateFolder passes a folder's child entries
 * back into the public Create, so the usage filter and the empty-folder pruning apply at every
 * depth. Commands are filtered by the static CommandsToCreate list, shared by all instances;
 * data-backed items are looked up in the data object repository, and every item gets its rule set
 * from the rule repository.
 */
using Alrinia.Common.General.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu
{
	public class MenuItemFactory
	{
		/// <summary>
		/// Folders with this id are skipped together with their whole subtree.
		/// </summary>
		private static readonly string DeviceStatusMenuId =
			DataObjectHelper.GetIdentifier(MenuId.DIS_592_DeviceStatusMenuItem);

		private readonly ProductVariant _productVariant;

		/// <summary>
		/// Static, so setting it affects every factory. When null, every entry that has a Command
		/// is created; when it is an empty list, every command is dropped.
		/// </summary>
		public static List<CommandId> CommandsToCreate { get; set; }


		private readonly DataObjectRepositoryRenlanix _dataObjectRepositoryRenlanix;
		private readonly RuleRepository _ruleRepository;
		/// <summary>
		/// Checked with Contains on each entry's Usage, and a rejected folder takes its children
		/// with it.
		/// </summary>
		private const string USAGE_TOOL_SUITE_VALUE = "ToolSuite";

		public MenuItemFactory(ProductVariant productVariant, DataObjectRepositoryRenlanix dataObjectRepositoryRenlanix,
			RuleRepository ruleRepository)
		{
			_productVariant = productVariant;
			_dataObjectRepositoryRenlanix = dataObjectRepositoryRenlanix;
			_ruleRepository = ruleRepository;
		}

		/// <summary>
		/// Null input yields an empty list, not null.
		/// </summary>
		public List<MenuItem> Create(MenuExportCT[] menuItems)
		{
			var result = new List<MenuItem>();

			if (menuItems == null)
			{
				return result;
			}

			foreach (var menuItemFromFile in menuItems)
			{
				if (!menuItemFromFile.Usage.Contains(USAGE_TOOL_SUITE_VALUE))
				{
					continue;
				}

				MenuItem menuItem = Create(menuItemFromFile);
				// Prunes folders left empty after filtering, for example a folder whose only child
				// was a command missing from CommandsToCreate.
				if (menuItem != null && !FolderHasNoChildren(menuItem))
				{
					result.Add(menuItem);
				}
			}

			return result;
		}


		private MenuItem Create(MenuExportCT menuExportCt)
		{
			// Any Type value outside the enum throws and aborts building the whole menu.
			switch ((MenuItemType) menuExportCt.Type)
			{
				case MenuItemType.Folder:
					if (IsDeviceStatusMenu(menuExportCt))
					{
						return null;
					}

					return CreateFolder(menuExportCt);
				case MenuItemType.Command:
					return CreateCommand(menuExportCt);
				case MenuItemType.CommandParameter:
					return CreateCommandParameter(menuExportCt);
				case MenuItemType.Parameter:
				case MenuItemType.ProcData:
					return CreateDataObject(menuExportCt);

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private bool IsDeviceStatusMenu(MenuExportCT menuExportCt)
		{
			if (menuExportCt == null)
			{
				return false;
			}

			return menuExportCt.Id.Equals(DeviceStatusMenuId);
		}

		private MenuItem CreateCommand(MenuBaseCT menuExportCt)
		{
			// With CommandsToCreate = [X], an entry is created only if its CmdId equals (int)X;
			// otherwise null is returned and the caller drops it.
			if (menuExportCt.Command == null || CommandsToCreate != null &&
			    !CommandsToCreate.Any(x => (int) x == menuExportCt.Command.CmdId))
			{
				return null;
			}

			// The entry id fills both string arguments after the command id.
			return new MenuItemCommand(menuExportCt.Command.CmdId, menuExportCt.Id, menuExportCt.Id,
				_ruleRepository.Get(menuExportCt.RulesetId),
				_productVariant.ProductType);
		}

		private MenuItem CreateCommandParameter(MenuBaseCT menuExportCt)
		{
			// Only Renlanix data objects qualify here; an unknown DataId returns null, and the
			// caller drops the entry.
			DataObjectRenlanix dataObject = _dataObjectRepositoryRenlanix.GetRenlanix(menuExportCt.DataId);
			if (dataObject == null)
			{
				return null;
			}

			return new MenuItemCommandParameter(dataObject, menuExportCt.Id, _ruleRepository.Get(menuExportCt.RulesetId),
				_productVariant.ProductType);
		}

		private MenuItem CreateDataObject(MenuBaseCT menuExportCt)
		{
			// The cast picks the base repository lookup, so any data object kind matches, not only
			// Renlanix ones.
			DataObject dataObject = ((DataObjectRepository) _dataObjectRepositoryRenlanix).Get(menuExportCt.DataId);

			if (dataObject == null)
			{
				return null;
			}

			return new MenuItemDataObject(dataObject, menuExportCt.Id, _ruleRepository.Get(menuExportCt.RulesetId),
				_productVariant.ProductType);
		}


		private MenuItem CreateFolder(MenuExportCT menuExportCt)
		{
			return new MenuItemFolder(Create(menuExportCt.MenuItem), menuExportCt.Id, menuExportCt.Id,
				_ruleRepository.Get(menuExportCt.RulesetId), _productVariant.ProductType);
		}

		private bool FolderHasNoChildren(MenuItem menuItem)
		{
			// True only for a folder whose HasChildren is false; for a non-folder the result is
			// null, which is not false, so it is kept.
			return (menuItem as MenuItemFolder)?.HasChildren == false;
		}

		/// <summary>
		/// Values must match the numeric Type in the export; renumbering them remaps entries.
		/// </summary>
		private enum MenuItemType
		{
			Folder = 0,
			Parameter = 1,
			ProcData = 2,
			Command = 3,
			CommandParameter = 4
		}
	}
}
