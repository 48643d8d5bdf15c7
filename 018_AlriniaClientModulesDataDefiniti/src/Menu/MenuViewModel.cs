/*
 * Tracks which menu folder and which content item are selected in a folder tree taken from the
 * data definition service's menu repository. Selecting a folder looks up the folder with that id
 * under the root and makes it the content tree. A content item is then chosen from within that
 * tree. Selecting by item or id finds the target under the root, expands its ancestors, and
 * switches folder only when needed. Each selection setter ignores re-assignment of the same
 * reference; otherwise it raises property-changed and its own event.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using ReactiveUI;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu
{
    public class MenuViewModel : DisposableNotifyObject
    {
        private MenuItemFolder _contentTree;
        private MenuItemFolder _selectedFolder;
        private readonly ObservableAsPropertyHelper<bool> _isRefreshing;
        /// <summary>
        /// Backing store for SelectedContentItem; it starts with null and also feeds
        /// SelectedContentItemObs.
        /// </summary>
        private readonly BehaviorSubjectEx<MenuItem> _selectedContentItemSubject = new BehaviorSubjectEx<MenuItem>(null);
        private bool _textWrapping;
        public event EventHandler<MenuItem> SelectedContentItemChanged;

        public event EventHandler<MenuItem> SelectedFolderItemChanged;

        public IDataDefinitionService DataDefinitionService { get; }

        public MenuItemFolder RootFolder { get; }

        public ObservableCollection<MenuItemFolder> FolderCollection { get; }

        public MenuItemFolder ContentTree
        {
            get => _contentTree;
            set => RaiseAndSetIfChanged(ref _contentTree, value);
        }

        public MenuItemFolder SelectedFolder
        {
            get => _selectedFolder;
            set
            {
                // This is a reference check, so re-setting the same folder neither recomputes
                // ContentTree nor raises the event.
                if (ReferenceEquals(value, _selectedFolder))
                {
                    return;
                }

                _selectedFolder = value;
                // The tree is resolved again by id from the root; if Find returns null or a
                // non-folder, the cast leaves ContentTree null.
                ContentTree = value != null ? RootFolder.Find(value.Id) as MenuItemFolder : null;
                RaisePropertyChanged();
                SelectedFolderItemChanged?.Invoke(this, value);
            }
        }

        private BehaviorSubjectEx<string> SelectedContentItemId { get; } =
            new BehaviorSubjectEx<string>(null);

        public MenuItem SelectedContentItem
        {
            get => _selectedContentItemSubject.GetSubject().Value;
            set
            {
                if (ReferenceEquals(value, _selectedContentItemSubject.GetSubject().Value))
                {
                    return;
                }
                
                // Pushing the value into the subject updates the getter and notifies stream
                // subscribers before PropertyChanged and the event fire.
                _selectedContentItemSubject.GetSubject().OnNext(value);
                RaisePropertyChanged();
                SelectedContentItemChanged?.Invoke(this, value);
            }
        }

        public IObservable<MenuItem> SelectedContentItemObs =>
            _selectedContentItemSubject.GetSubject();

        public bool IsRefreshing => _isRefreshing?.Value ?? false;

        public bool TextWrapping
        {
            get => _textWrapping;
            set => RaiseAndSetIfChanged(ref _textWrapping, value);
        }

        public ReactiveCommand<Unit, ProgressState> ReadCurrentFolderCommand { get; }

        public ReactiveCommand<Unit, Unit> CancelCommand { get; }

        public ReactiveCommand<Unit, ProgressState> WriteChangedCommand { get; }

        public MenuViewModel(IDataDefinitionService dataDefinitionService)
        {
            this.DataDefinitionService = dataDefinitionService;
            this.RootFolder = dataDefinitionService.MenuRepository.RootFolder;
            FolderCollection = new ObservableCollection<MenuItemFolder>{ RootFolder };
            // Going through the setter at construction also initialises ContentTree from the root.
            SelectedFolder = RootFolder;
        }

        public bool SelectContentItem(MenuItem contentItem)
        {
            // An item with no parent cannot be shown as content, so it is rejected with false.
            if (contentItem?.Parent == null)
            {
                return false;
            }

            var folderInRoot = RootFolder.Find(contentItem.Parent.Id);
            if (folderInRoot == null)
            {
                return false;
            }

            // Expansion starts at the parent folder's own parent, walking up toward the root.
            folderInRoot.Parent?.ExpandUntilRoot();

            // The folder changes only when the current tree lacks the item's parent. An item in a
            // subfolder of the shown tree therefore keeps the current folder.
            if (ContentTree?.Find(folderInRoot.Id) == null)
            {
                SelectedFolder = folderInRoot as MenuItemFolder;
            }

            // If the item is not under ContentTree, the selection is cleared, yet the method still
            // reports true.
            SelectedContentItem = ContentTree?.Find(contentItem.Id);
            return true;
        }

        public void SelectContentItem(string contentItemId)
        {
            SelectedContentItemId.GetSubject().OnNext(contentItemId);
            // An unknown id makes Find return null, so the overload returns false, and that result
            // is discarded here.
            SelectContentItem(RootFolder.Find(contentItemId));
        }

        public bool SelectFolderItem(MenuItem menuItem)
        {
            if (menuItem == null) return false;

            var folderInRoot = RootFolder.Find(menuItem.Id);
            if (folderInRoot == null) return false;

            folderInRoot.Parent?.ExpandUntilRoot();
            SelectedFolder = folderInRoot as MenuItemFolder;
            // Changing folders always drops any content selection, even one inside the new folder.
            SelectedContentItem = null;
            return true;
        }

        public void SelectFolderItem(string Id)
        {
            // Only active children in AllActiveChildrenFolderVisible are searched; a miss passes
            // null on and nothing changes.
            var menuItem = RootFolder.AllActiveChildrenFolderVisible.FirstOrDefault(x => x.Id == Id);
            SelectFolderItem(menuItem);
        }

        /// <summary>
        /// Collapse all menu items at the top level
        /// </summary>
        public void CollapseAll()
        {
            RootFolder.CollapseAllChildren();
        }

        /// <summary>
        /// Expands all menu items recursively
        /// </summary>
        public void ExpandAll()
        {
            RootFolder.ExpandAllChildren();
        }

        public bool GoBackToPreviousFolder()
        {
            if (SelectedFolder?.Parent == null)
            {
                return false;
            }

            // If the parent is not found under the root, SelectedFolder and ContentTree become
            // null, yet true is returned.
            var parentFolder = RootFolder.Find(SelectedFolder.Parent.Id);
            SelectedFolder = parentFolder as MenuItemFolder;

            return true;
        }
    }
}
