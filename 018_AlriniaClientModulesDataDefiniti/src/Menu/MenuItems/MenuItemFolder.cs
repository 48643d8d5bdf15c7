/*
 * Models a menu folder that owns a fixed list of child menu items and offers several views of
 * them: a cached flat list of all descendants, observable collections of the currently visible
 * children, and "active" lists that point either at those visible collections or at snapshots of
 * the children that are not always hidden. Visibility flows downward: UpdateIsVisible pushes the
 * folder's own visibility into each child and then rebuilds or diffs ChildrenVisible. Once
 * automatic update is activated, every child visibility change triggers that diff on the main
 * thread scheduler. The invalid-value flag moves the other way, from each folder up through
 * Parent. Reads and writes walk the active visible data objects and report ProgressState values,
 * which the lazily built commands push into CurrentReadWriteProgress.
 */
#region USINGS

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.Search;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;

#endregion USINGS

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems
{
    public class MenuItemFolder : MenuItem
    {
        #region FIELDS

        /// <summary>
        /// Cache for AllChildren, filled on its first access and not recomputed afterwards.
        /// </summary>
        private List<MenuItem> _allChildren;
        /// <summary>
        /// Holds either the live ChildrenVisible collection or a snapshot list, depending on which
        /// of SetChildrenVisibleActive or SetChildrenActive ran last.
        /// </summary>
        private IList<MenuItem> _activeChildren;
        private IList<MenuItemFolder> _activeChildrenFolder;
        private bool _childrenHasInvalidValue;
        /// <summary>
        /// Created on first access of WriteChangedCommand, so its can-execute subscription is set
        /// up only when the command is first requested.
        /// </summary>
        private ReactiveCommand<RxVoid, RxVoid> _writeChangedCommand;
        private ReactiveCommand<RxVoid, RxVoid> _readRecursiveCommand;

        #endregion FIELDS

        #region PROPERTIES

        /// <summary>
        /// Setting a different reference raises change notification, so bindings switch when the
        /// folder toggles between visible and snapshot mode.
        /// </summary>
        public IList<MenuItem> ActiveChildren
        {
            get
            {
                return _activeChildren;
            }
            set
            {
                RaiseAndSetIfChanged(ref _activeChildren, value);
            }
        }

        public IList<MenuItemFolder> ActiveChildrenFolder
        {
            get
            {
                return _activeChildrenFolder;
            }
            set
            {
                RaiseAndSetIfChanged(ref _activeChildrenFolder, value);
            }
        }

        public List<MenuItem> Children { get; }

        public List<MenuItemFolder> ChildrenFolder { get; }

        /// <summary>
        /// Post-order flattening: each child's descendants come before the child itself. For
        /// example, Children [A (folder with a1), B] gives [a1, A, B]. The folder itself is not
        /// included, and visibility is ignored.
        /// </summary>
        public IList<MenuItem> AllChildren => _allChildren ?? (_allChildren = GetAllChildrenRecursive(Children).ToList());

        public IEnumerable<MenuItemDataObject> AllChildrenDataObject =>
            AllChildren.WhereCast<MenuItemDataObject>();

        public IEnumerable<MenuItemCommand> AllChildrenCommand => AllChildren.WhereCast<MenuItemCommand>();
        public IEnumerable<MenuItemFolder> AllChildrenFolder => AllChildren.WhereCast<MenuItemFolder>();

        /// <summary>
        /// Recomputed on every enumeration by following ActiveChildren at each level, in the same
        /// post-order as AllChildren.
        /// </summary>
        public IEnumerable<MenuItem> AllActiveChildrenVisible => GetActiveChildrenRecursive(ActiveChildren);

        public IEnumerable<MenuItemDataObject> AllActiveChildrenDataObjectVisible =>
            AllActiveChildrenVisible.WhereCast<MenuItemDataObject>();

        public IEnumerable<MenuItemFolder> AllActiveChildrenFolderVisible =>
            AllActiveChildrenVisible.WhereCast<MenuItemFolder>();

        /// <summary>
        /// Raised only when the value changes. It is kept up to date by
        /// CheckChildrenHasInvalidValue, not computed on read.
        /// </summary>
        public bool ChildrenHasInvalidValue
        {
            get
            {
                return _childrenHasInvalidValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref _childrenHasInvalidValue, value);
            }
        }

        /// <summary>
        /// Counts every child regardless of visibility.
        /// </summary>
        public override bool HasChildren => Children.Any();

        #region Commands

        /// <summary>
        /// Writes all writeable nodes if they are changed recursively.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> WriteChangedCommand => _writeChangedCommand ?? (_writeChangedCommand = CreateWriteChangedCommand());

        public ReactiveCommand<RxVoid, RxVoid> ReadRecursiveCommand => _readRecursiveCommand ?? (_readRecursiveCommand = CreateReadRecursiveCommand());

        #endregion Commands

        #region ChildrenVisible

        /// <summary>
        /// Only contains children which are visible and therefore fully specified in their specification scope. 
        /// </summary>
        public ObservableCollection<MenuItem> ChildrenVisible { get; } = new ObservableCollection<MenuItem>();

        /// <summary>
        /// Only contains children which are visible and therefore fully specified in their specification scope. 
        /// </summary>
        public ObservableCollection<MenuItemFolder> ChildrenFolderVisible { get; } = new ObservableCollection<MenuItemFolder>();

        #endregion ChildrenVisible

        #region Read/Write / Progress

        /// <summary>
        /// Starts with null; each command writes its progress states here.
        /// </summary>
        public BehaviorSubjectEx<ProgressState> CurrentReadWriteProgress { get; } =
            new BehaviorSubjectEx<ProgressState>(null);

        #endregion

        #endregion PROPERTIES

        #region CONSTRUCTORS

        /// <summary>
        /// Children is a copy of menuItems, and ChildrenFolder holds its folders in the same order.
        /// With overrideParentForChildren false, the children's Parent values are left as they
        /// were.
        /// </summary>
        public MenuItemFolder(IList<MenuItem> menuItems, string id, string textId, Rule rule,
            ProductType productType, bool overrideParentForChildren = true) : base(id, textId, rule, productType)
        {
            Children = new List<MenuItem>(menuItems);
            ChildrenFolder = menuItems.WhereCast<MenuItemFolder>().ToList();
            if (overrideParentForChildren)
            {
                Children.ForEach(x => { x.Parent = this; });
            }

            // Points the active views at the visible collections, which are still empty here and
            // are filled once UpdateVisibleChildren runs.
            SetChildrenVisibleActive();
        }

        #endregion CONSTRUCTORS

        #region PUBLIC METHODS

        /// <summary>
        /// Assigns the live ObservableCollections, so the active views follow later visibility
        /// diffs without this method being called again. It recurses only into folders that are in
        /// ChildrenFolderVisible right now.
        /// </summary>
        public void SetChildrenVisibleActive()
        {
            ActiveChildren = ChildrenVisible;
            ActiveChildrenFolder = ChildrenFolderVisible;
            ActiveChildrenFolder.ForEach(x => { x.SetChildrenVisibleActive(); });
        }

        /// <summary>
        /// Builds snapshot lists that ignore IsVisible and exclude only always-hidden items. They
        /// do not track later changes, and the call recurses into every such subfolder.
        /// </summary>
        public void SetChildrenActive()
        {
            ActiveChildren = Children.Where(x => !x.IsAlwaysHidden).ToList();
            ActiveChildrenFolder = ChildrenFolder.Where(x => !x.IsAlwaysHidden).ToList();
            ActiveChildrenFolder.ForEach(x => { x.SetChildrenActive(); });
        }

        /// <summary>
        /// Returns this folder when its own Id matches. Otherwise it returns the first match in
        /// AllChildren post-order, so a descendant is found before its ancestor. Returns null when
        /// nothing matches.
        /// </summary>
        public MenuItem Find(string ID)
        {
            if (Id != ID)
            {
                return AllChildren.FirstOrDefault(menuItem => menuItem.Id == ID);
            }

            return this;
        }

        /// <summary>
        /// Gets all matches.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="searchOptions">The search options.</param>
        public List<SearchResultItem> GetAllMatches(string searchText, IList<SearchOption> searchOptions)
        {
            var results = new List<SearchResultItem>();
            // A pattern rejected by IsValidRegexPattern yields an empty list instead of reaching
            // the per-item matching.
            if (!IsValidRegexPattern(searchText))
            {
                return results;
            }

            // Searches only active visible descendants, in post-order; the folder itself is never
            // matched.
            AllActiveChildrenVisible.ForEach(menuItem =>
            {
                var searchResultItem = menuItem.GetMatches(searchText, searchOptions);
                if (searchResultItem.IsMatch)
                {
                    results.Add(searchResultItem);
                }
            });

            return results;
        }

        /// <summary>
        /// returns true if the folder is a child of the own folder, even if the folder is in a subfolder
        /// </summary>
        public bool ContainsFolder(MenuItemFolder folder)
        {
            // Depth-first search over all children regardless of visibility, using MenuItem
            // equality.
            foreach (MenuItem child in Children)
            {
                if (child.Equals(folder))
                {
                    return true;
                }
                var menuItemFolder = child as MenuItemFolder;
                if (menuItemFolder?.ContainsFolder(folder) == true)
                {
                    return true;
                }
            }
            return false;
        }

        public IList<MenuItemFolder> GetAllChildrenFolder(bool selfIncluded)
        {
            // The folder comes first at index 0 when requested, followed by every descendant
            // folder in AllChildren post-order.
            var list = new List<MenuItemFolder>(AllChildrenFolder);
            if (selfIncluded)
            {
                list.Insert(0, this);
            }
            return list;
        }

        public void CollapseAllChildren()
        {
            IsExpanded = false;
            // Only folders reachable through the active visible views are collapsed; the others
            // keep their IsExpanded state.
            AllActiveChildrenFolderVisible.ForEach(x => { x.IsExpanded = false; });
        }

        public void ExpandAllChildren()
        {
            IsExpanded = true;
            AllActiveChildrenFolderVisible.ForEach(x => { x.IsExpanded = true; });
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        public void Expand()
        {
            IsExpanded = true;
        }

        /// <summary>
        /// The recursion reaches the root before anything is expanded, so expansion runs top-down.
        /// For R &gt; F1 &gt; F2, F2 triggers R.Expand and then F1.Expand from F1's call, then
        /// F1.Expand and F2.Expand from its own call. Called on a root, it changes nothing.
        /// </summary>
        public void ExpandUntilRoot()
        {
            if (Parent == null)
            {
                return;
            }

            Parent.ExpandUntilRoot();
            Parent.Expand();
            Expand();
        }

        /// <summary>
        /// Selects this folder and delegates to each child's override, covering the whole tree
        /// regardless of visibility.
        /// </summary>
        public override void SelectAllChildren()
        {
            IsSelected = true;
            foreach (MenuItem child in Children)
            {
                child.SelectAllChildren();
            }
        }

        public override void UnselectAllChildren()
        {
            IsSelected = false;
            foreach (MenuItem child in Children)
            {
                child.UnselectAllChildren();
            }
        }

        /// <summary>
        /// The flag becomes true when any visible child folder already carries it, or when a
        /// visible data object of type Parameter has an invalid value. The Parent call at the end
        /// carries the result up to the root, so child folders must be updated before their
        /// parents.
        /// </summary>
        public void CheckChildrenHasInvalidValue()
        {
            if (ChildrenVisible == null)
            {
                ChildrenHasInvalidValue = false;
                return;
            }
            // Evaluates a ToList snapshot of the visible children.
            ChildrenHasInvalidValue = ChildrenVisible.ToList().Any(x =>
                ((x as MenuItemFolder)?.ChildrenHasInvalidValue ?? false) ||
                (((x as MenuItemDataObject)?.DataObject.ValueAbstract.IsValid == false) &&
                 (((x as MenuItemDataObject)?.DataObject ?? null).DataObjectType ==
                  DataObjectType.Parameter)));
            Parent?.CheckChildrenHasInvalidValue();
        }

        /// <summary>
        /// Reads concurrently: one Task.Run is started per data object before any of them is
        /// awaited. With forceRead false, only objects whose ReadWriteState is not OK are read.
        /// </summary>
        public async Task ReadRecursiveAsynchronAsync(Action<ProgressState> status, CancellationToken ct,
            bool forceRead = true)
        {
            int counter = 0;
            var failedlist = new List<DataObject>();
            var tasks = new List<Task>();
            List<MenuItemDataObject> children;

            if (forceRead)
            {
                children = AllActiveChildrenDataObjectVisible.ToList();
            }
            else
            {
                children = AllActiveChildrenDataObjectVisible.Where(x =>
                    x.DataObject.ValueAbstract.ReadWriteState != ReadWriteState.OK).ToList();
            }

            // Returns with no status call at all when there is nothing to read.
            if (!children.Any())
            {
                return;
            }

            int total = children.Count;
            foreach (MenuItemDataObject menuItemDataObject in children)
            {
                // On cancellation between task starts, this reports a completed state at the
                // current percentage and returns without awaiting tasks already started.
                if (ct.IsCancellationRequested)
                {
                    status(new ProgressState((double)counter / total * 100, failedlist, total, true));
                    return;
                }
                tasks.Add(Task.Run(async () =>
                {
                    if (ct.IsCancellationRequested)
                        return;
                    if (!await menuItemDataObject.DataObject.ReadValueAsync(ct))
                    {
                        // Tasks finish in parallel, so adding to the shared failure list is
                        // locked.
                        lock (failedlist)
                        {
                            failedlist.Add(menuItemDataObject.DataObject);
                        }
                    }
                    if (ct.IsCancellationRequested)
                    {
                        return;
                    }
                    // Interlocked.Increment gives each finished read its own count. With total 4,
                    // the reports are 25, 50, 75 and 100, possibly from thread-pool threads and in
                    // any order between objects.
                    status(new ProgressState((double)Interlocked.Increment(ref counter) / total * 100, failedlist, total));
                }, ct));
            }
            // A task whose token is cancelled before Task.Run starts it ends up cancelled, and
            // this await then throws.
            await Task.WhenAll(tasks);
            if (total != 0)
            {
                // The final report carries the completed flag. Its percentage falls short of 100
                // when tasks returned early on cancellation.
                status(new ProgressState((double)counter / total * 100, failedlist, total, true));
                return;
            }
        }


        /// <summary>
        /// Reads one object at a time in list order. The token is checked only between items and is
        /// not passed to ReadValueAsync.
        /// </summary>
        public async Task ReadRecursiveSynchronAsync(Action<ProgressState> status, CancellationToken ct,
            bool forceRead = true)
        {
            int counter = 0;
            var failedDataObjects = new List<DataObject>();

            List<MenuItemDataObject> children;

            if (forceRead)
            {
                children = AllActiveChildrenDataObjectVisible.ToList();
            }
            else
            {
                children = AllActiveChildrenDataObjectVisible.Where(x =>
                    x.DataObject.ValueAbstract.ReadWriteState != ReadWriteState.OK).ToList();
            }

            int total = children.Count;
            // An empty selection returns without any status call, which also keeps the divisor
            // below nonzero.
            if (total == 0)
            {
                return;
            }
            foreach (MenuItemDataObject menuItemDataObject in children)
            {
                if (ct.IsCancellationRequested) break;
                if (!await menuItemDataObject.DataObject.ReadValueAsync())
                {
                    failedDataObjects.Add(menuItemDataObject.DataObject);
                }
                counter++;
                status(new ProgressState((double)counter / total * 100, failedDataObjects, total));
            }
            // After a break, the final percentage reflects the items done. For example, 2 of 5
            // gives 40, reported with the completed flag.
            status(new ProgressState((double)counter / total * 100, failedDataObjects, total, true));
        }

        /// <summary>
        /// Writables are those whose CanWriteCommandExecuteObs value is true at call time, and they
        /// are written sequentially. With 3 writables, progress reports 33.3, 66.7 and 100, then a
        /// final 100 with the completed flag. With none, only that final report is made. status may
        /// be null.
        /// </summary>
        public async Task WriteChangedRecursive(Action<ProgressState> status)
        {
            List<MenuItemDataObject> writables = AllActiveChildrenDataObjectVisible.Where(x =>
                x.DataObject.CanWriteCommandExecuteObs.GetSubject(nameof(WriteChangedRecursive))
                    .Value).ToList();

            var counter = 0;
            var failedList = new List<DataObject>();
            foreach (MenuItemDataObject menuItemDataObject in writables)
            {
                if (!await menuItemDataObject.DataObject.WriteValueAsync())
                {
                    failedList.Add(menuItemDataObject.DataObject);
                }
                status?.Invoke(new ProgressState((double)++counter / writables.Count * 100, failedList,
                    writables.Count));
            }
            status?.Invoke(new ProgressState(100, failedList, writables.Count,
                true));
        }



        /// <summary>
        /// The base call runs first so this folder's IsVisible is current before it is pushed to
        /// the children as ParentVisible. The children always update incrementally (initial false),
        /// and then this folder's own collections follow using the caller's initial value.
        /// </summary>
        public sealed override void UpdateIsVisible(bool initial = true)
        {
            base.UpdateIsVisible(initial);
            Children.ForEach(x =>
            {
                x.ParentVisible = IsVisible;
                x.UpdateIsVisible(false);
            });

            UpdateVisibleChildren(initial);
        }

        /// <summary>
        /// With initial true, the visible collections are rebuilt from scratch. Otherwise they are
        /// diffed, so existing entries stay in place and observers see only individual removes and
        /// inserts.
        /// </summary>
        public void UpdateVisibleChildren(bool initial)
        {
            if (initial)
            {
                ChildrenVisible.Clear();
                ChildrenVisible.AddRange(Children.Where(x => x.IsVisible));
                ChildrenFolderVisible.Clear();
                ChildrenFolderVisible.AddRange(ChildrenVisible.WhereCast<MenuItemFolder>());
            }
            else
            {
                // These lists give the target order: visible children in Children order.
                var newVisibleChilds = Children.Where(x => x.IsVisible).ToList();
                var newVisibleFolderChilds = ChildrenFolder.Where(x => x.IsVisible).ToList();
                var oldVisibleChilds = ChildrenVisible.ToList();
                var toRemove = new List<MenuItem>();
                var toRemoveFolder = new List<MenuItemFolder>();


                // All removals happen before any insertion, so the insert positions below refer to
                // a collection holding only items that are still visible.
                foreach (MenuItem child in Children)
                {
                    if (!child.IsVisible && oldVisibleChilds.Contains(child))
                    {
                        toRemove.Add(child);
                        if (child is MenuItemFolder folder)
                        {
                            toRemoveFolder.Add(folder);
                        }
                    }
                }

                foreach (MenuItem visible in toRemove)
                {
                    ChildrenVisible.Remove(visible);
                }

                foreach (MenuItemFolder visibleFolder in toRemoveFolder)
                {
                    ChildrenFolderVisible.Remove(visibleFolder);
                }

                // Insertions follow Children order, so earlier newly visible items are already in
                // place when later ones compute their positions.
                foreach (MenuItem child in Children)
                {
                    if (child.IsVisible && !oldVisibleChilds.Any(x => x == child))
                    {
                        InsertChild(child, newVisibleChilds, newVisibleFolderChilds);
                    }
                }

                // Places the item at its index in the new ordered visible list. For example, with
                // target [A, B, C] and current [A, C], B has index 1 and is inserted there, giving
                // [A, B, C]. An index at or past the end appends, and folders are placed in
                // ChildrenFolderVisible the same way.
                void InsertChild(MenuItem @if, List<MenuItem> visibleChilds, List<MenuItemFolder> visibleFolderChilds)
                {
                    int index = visibleChilds.IndexOf(@if);
                    if (index < 0)
                    {
                        ChildrenVisible.Insert(0, @if);
                    }
                    else if (index >= ChildrenVisible.Count)
                    {
                        ChildrenVisible.Add(@if);
                    }
                    else
                    {
                        ChildrenVisible.Insert(Math.Min(index, ChildrenVisible.Count), @if);
                    }
                    // folder stuff:
                    if (!(@if is MenuItemFolder folder))
                    {
                        return;
                    }
                    int indexFolder = visibleFolderChilds.IndexOf(folder);
                    if (indexFolder < 0)
                    {
                        ChildrenFolderVisible.Insert(0, folder);
                    }
                    else if (indexFolder >= ChildrenFolderVisible.Count)
                    {
                        ChildrenFolderVisible.Add(folder);
                    }
                    else
                    {
                        ChildrenFolderVisible.Insert(Math.Min(indexFolder, ChildrenFolderVisible.Count), folder);
                    }
                }
            }

            // After the collections change, the invalid flag is refreshed (and propagates upward)
            // and this folder's own visibility is recomputed. A folder with no visible children
            // hides itself; otherwise CheckIsVisible decides.
            CheckChildrenHasInvalidValue();
            if (ChildrenVisible.Count == 0)
            {
                IsVisible = false;
            }
            else
            {
                IsVisible = CheckIsVisible();
            }
        }

        /// <summary>
        /// Activates each child and subscribes to its visibility. The subscriptions are disposed
        /// together through _automaticUpdateComposible.
        /// </summary>
        protected override void ActivateAutomaticUpdateImpl()
        {
            foreach (MenuItem child in Children)
            {
                child.ActivateAutomaticUpdate();
                // Skip(1) drops the first value delivered on subscription, so only later changes
                // trigger a diff, and ObserveOn makes the collection edits run on the main thread
                // scheduler.
                child.IsVisibleObs.GetSubject(nameof(ActivateAutomaticUpdateImpl)).Skip(1).ObserveOn(MainThreadHelper.MainThreadScheduler).
                    Subscribe(x => { UpdateVisibleChildren(false); }).DisposeWith(_automaticUpdateComposible);
            }
        }

        /// <summary>
        /// Empties the child lists and visible collections before the base disposal runs.
        /// </summary>
        protected override void DisposeImpl()
        {
            AllChildren?.Clear();
            ChildrenVisible?.Clear();
            ChildrenFolderVisible?.Clear();
            Children?.Clear();
            ChildrenFolder?.Clear();
            base.DisposeImpl();
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Reuses each subfolder's cached AllChildren, so the caches fill bottom-up on first use.
        /// </summary>
        private IEnumerable<MenuItem> GetAllChildrenRecursive(List<MenuItem> children)
        {
            return children.Select(x =>
            {
                var list = new List<MenuItem>();
                if (x is MenuItemFolder folder)
                {
                    list.AddRange(folder.AllChildren);
                }
                list.Add(x);
                return list;
            }).SelectMany(x => x);
        }

        /// <summary>
        /// Same post-order as GetAllChildrenRecursive, but it follows ActiveChildren at each level
        /// and caches nothing.
        /// </summary>
        private IEnumerable<MenuItem> GetActiveChildrenRecursive(IEnumerable<MenuItem> children)
        {
            return children.Select(x =>
            {
                var list = new List<MenuItem>();
                if (x is MenuItemFolder folder)
                {
                    list.AddRange(GetActiveChildrenRecursive(folder.ActiveChildren));
                }
                list.Add(x);
                return list;
            }).SelectMany(x => x);
        }

        #region Commands

        /// <summary>
        /// The command can execute while at least one active visible data object can write. The set
        /// of objects is fixed when the command is created, and can-execute stays false until the
        /// combined stream emits. Repeated equal values are suppressed and pushed on the main
        /// thread, and the subscription is disposed with CompositeDisposable.
        /// </summary>
        private ReactiveCommand<RxVoid, RxVoid> CreateWriteChangedCommand()
        {
            var canWriteAllCommandExecuteObs = new BehaviorSubjectEx<bool>(false);
            AllActiveChildrenDataObjectVisible.Select(x =>
                    x.DataObject.CanWriteCommandExecuteObs.GetSubject(nameof(CreateWriteChangedCommand))).
                CombineLatest(x => x.Any(y => y)).DistinctUntilChanged().ObserveOn(MainThreadHelper.MainThreadScheduler).
                Subscribe(x =>
                {
                    canWriteAllCommandExecuteObs.GetSubject(nameof(CreateWriteChangedCommand)).OnNext(x);
                }).DisposeWith(CompositeDisposable);

            return ReactiveCommand.CreateFromTask(async () =>
            {
                await WriteChangedRecursive(state =>
                    CurrentReadWriteProgress.GetSubject(nameof(CreateWriteChangedCommand)).OnNext(state));

            }, canWriteAllCommandExecuteObs.GetSubject(nameof(CreateWriteChangedCommand)),
                RxSchedulers.MainThreadScheduler);
        }

        /// <summary>
        /// Always executable. It runs the concurrent read with forceRead true and no cancellation,
        /// sending progress to CurrentReadWriteProgress.
        /// </summary>
        private ReactiveCommand<RxVoid, RxVoid> CreateReadRecursiveCommand()
        {
            return ReactiveCommand.CreateFromTask(async () =>
            {
                await ReadRecursiveAsynchronAsync(
                    state => CurrentReadWriteProgress.GetSubject(nameof(CreateReadRecursiveCommand)).OnNext(state), CancellationToken.None);

            }, Observable.Return(true), RxSchedulers.MainThreadScheduler);
        }

        #endregion

        #endregion
    }
}
