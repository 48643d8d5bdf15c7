/*
 * Models one node of a tree for data binding, with name, parent link, expansion and selection, and
 * reports each change through PropertyChanged. The Children change handler keeps each child's
 * Parent and this node's HasItems in step with Children, so adding a node to Children is what
 * attaches it. Upward helpers follow Parent through the ancestors, and downward helpers walk
 * Children recursively to expand, collapse, flatten or search. Subclasses react to expansion and
 * selection through the two virtual hooks, which run before PropertyChanged. After Dispose,
 * changes to Children no longer update Parent or HasItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;


namespace Alrinia.Client.Modules.Utils.Common.Logic.TreeView
{
    public class TreeViewItemBase : INotifyPropertyChanged
    {
        #region Vars

        private TreeViewItemBase  _parent;
        private string            _name;
        private bool              _hasItems;
        private bool              _isSelected;
        private bool              _isExpanded;

        #endregion

        #region Events

            /// <summary>
            /// Raised after PropertyChanged, and only when IsSelected actually changes.
            /// </summary>
            public event EventHandler SelectionChanged;

        #endregion


        #region Props

        public TreeViewItemBase Parent
        {
            get => _parent;
            // Setting Parent directly does not add this node to the parent's Children; only the
            // Children handler links both ways.
            set
            {
                if (value == _parent)
                {
                    return;
                }
                _parent = value;
                OnPropertyChanged();
            }
        }

        public virtual string Name
        {
            get => _name;
            set
            {
                // String == compares by value, so an equal new name raises nothing.
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged();
            }
        }

        public bool HasItems
        {
            get => _hasItems;
            // HasItems is recomputed on every handled Children change, which overwrites a value
            // set here.
            set
            {
                if (value == _hasItems)
                {
                    return;
                }
                _hasItems = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                {
                    return;
                }
                // The hook runs with the field already updated; nothing here clears selection on
                // other nodes.
                _isSelected = value;
                IsSelectedChanged(value);
                OnPropertyChanged();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                {
                    return;
                }
                _isExpanded = value;
                IsExpandedChanged(value);
                OnPropertyChanged();
            }
        }

        public ObservableCollectionEx<TreeViewItemBase> Children { get; }

        #endregion


        #region Constructor

        public TreeViewItemBase()
        {
            Children                     =  new ObservableCollectionEx<TreeViewItemBase>();
            Children.CollectionChanged   += ChildrenOnCollectionChanged;
        }

        /// <summary>
        /// Only sets Parent; the node is not added to parent.Children, so the parent's HasItems
        /// stays as it was.
        /// </summary>
        public TreeViewItemBase(TreeViewItemBase parent)
            : this()
        {
            Parent = parent;
        }

        #endregion


        #region Methods

        public virtual void Dispose()
        {
            // Detaches only this node's handler; children are left untouched.
            Children.CollectionChanged -= ChildrenOnCollectionChanged;
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        public void Expand()
        {
            IsExpanded = true;
        }

        public void Select()
        {
            // Ancestors are expanded before IsSelected changes, so SelectionChanged handlers see
            // the expanded path.
            ExpandBranchUntilRoot();
            IsSelected = true;
        }

        public void Unselect()
        {
            IsSelected = false;
        }

        /// <summary>
        /// Recursion reaches the root first, so expansion goes top-down, and the node itself is not
        /// expanded. Example: for root &gt; A &gt; B, calling on B expands root, then A.
        /// </summary>
        public void ExpandBranchUntilRoot()
        {
            if (Parent == null)
            {
                return;
            }

            Parent.ExpandBranchUntilRoot();
            Parent.IsExpanded = true;
        }

        public void CollapseBranch()
        {
            // Post-order: descendants collapse before this node, whereas ExpandBranch expands this
            // node first.
            foreach (var child in Children)
            {
                child.CollapseBranch();
            }
            Collapse();
        }

        public void ExpandBranch()
        {
            Expand();
            foreach (var child in Children)
            {
                child.ExpandBranch();
            }
        }

        public TreeViewItemBase GetRootElement()
        {
            if (Parent == null)
            {
                return this;
            }
            // Recursion depth equals the node's depth in the tree.
            return Parent.GetRootElement();
        }

        public List<TreeViewItemBase> GetAllChildren(bool withSelfIncluded = false)
        {
            var result = new List<TreeViewItemBase>();
            if (withSelfIncluded)
            {
                result.Add(this);
            }

            // Direct children come first, then each child's descendants. Example: root with
            // A(A1(A2)) and B(B1) gives A, B, A1, A2, B1.
            result.AddRange(Children);
            foreach (var child in Children)
            {
                result.AddRange(child.GetAllChildren());
            }
            return result;
        }

        public TreeViewItemBase FindElement(TreeViewItemBase element)
        {
            if (element == null)
            {
                return null;
            }
            // Equals may be overridden here, but the recursive search below compares with ==,
            // which is reference equality unless an operator is defined.
            if (element.Equals(this))
            {
                return this;
            }

            return FindElementRecursiv(Children, element);
        }

        protected virtual void IsExpandedChanged(bool newValue)
        {
        }


        protected virtual void IsSelectedChanged(bool newValue)
        {
        }
        #endregion


        #region Private Methods

        private TreeViewItemBase FindElementRecursiv(Collection<TreeViewItemBase> children, TreeViewItemBase element)
        {
            if (children == null
                || !children.Any())
            {
                return null;
            }

            // Each level is searched in full before descending into any child's subtree.
            var result = children.FirstOrDefault(x => x == element);
            if (result != null)
            {
                return result;
            }


            foreach (var child in children)
            {
                result = FindElementRecursiv(child.Children, element);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        private void UpdateHasItems()
        {
            HasItems = Children.Any();
        }

        #endregion


        #region Event Handler

        private void ChildrenOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // Each added node's Parent is set to this node, and HasItems is then recomputed.
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        if (item is TreeViewItemBase child)
                        {
                            child.Parent = this;
                        }
                    }
                    UpdateHasItems();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        if (item is TreeViewItemBase child)
                        {
                            child.Parent = null;
                        }
                    }
                    UpdateHasItems();
                    break;
                // Reset carries no OldItems, so only nodes still in Children are relinked; nodes
                // dropped by the reset keep their Parent.
                case NotifyCollectionChangedAction.Reset:
                    foreach (var child in Children)
                    {
                        child.Parent = this;
                    }
                    UpdateHasItems();
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // Old items are unlinked before new ones are linked, so a node replaced by
                    // itself ends with Parent set to this node.
                    foreach (var item in e.OldItems)
                    {
                        if (item is TreeViewItemBase child)
                        {
                            child.Parent = null;
                        }
                    }
                    foreach (var item in e.NewItems)
                    {
                        if (item is TreeViewItemBase child)
                        {
                            child.Parent = this;
                        }
                    }
                    UpdateHasItems();
                    break;
                // This action only refreshes HasItems; parent links are left as they are.
                case NotifyCollectionChangedAction.Move:
                    UpdateHasItems();
                    break;
                default:
                    // All five collection actions are handled above, so this is reached only for
                    // values outside the enum.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
