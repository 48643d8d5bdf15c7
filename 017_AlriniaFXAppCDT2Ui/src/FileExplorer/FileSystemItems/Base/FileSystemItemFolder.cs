/*
 * Gives folder items a child collection and keeps ItemsCount equal to its count.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
	public abstract class FileSystemItemFolder : FileSystemItem
	{
		private int _itemsCount;

		protected FileSystemItemFolder(FileSystemItemType fileSystemItemType) : base(fileSystemItemType)
		{
			FilesAndFolders = new ObservableCollectionEx<TreeViewItemBase>();

			// Runs on every add, remove, replace or reset, so ItemsCount tracks the collection;
			// its setter is private, so nothing else can change it.
			FilesAndFolders.CollectionChanged += (sender, args) =>
			{
				ItemsCount = FilesAndFolders.Count;
			};
		}

		public ObservableCollectionEx<TreeViewItemBase> FilesAndFolders { get; }

		public int ItemsCount
		{
			get => _itemsCount;
			private set
			{
				if (value == _itemsCount)
				{
					return;
				}

				_itemsCount = value;
				OnPropertyChanged(nameof(ItemsCount));
			}
		}
	}
}
