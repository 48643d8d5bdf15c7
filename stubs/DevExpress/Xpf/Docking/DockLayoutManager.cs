// Stand-in for DevExpress.Xpf.Docking: the host of a dock layout (root group, active panel, closing, layout files, panels for view models).
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty(nameof(LayoutRoot))]
    public class DockLayoutManager : Decorator
    {
        public static readonly DependencyProperty LayoutRootProperty =
            DependencyProperty.Register(nameof(LayoutRoot), typeof(LayoutGroup), typeof(DockLayoutManager),
                new PropertyMetadata(null, (d, e) => ((DockLayoutManager)d).OnLayoutRootChanged((LayoutGroup)e.NewValue)));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DockLayoutManager),
                new PropertyMetadata(null, (d, e) => ((DockLayoutManager)d).OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));

        private LayoutPanel _activePanel;

        /// <summary>The panel made for each item of ItemsSource, in the order they were made.</summary>
        private readonly List<KeyValuePair<object, LayoutPanel>> _itemPanels = new List<KeyValuePair<object, LayoutPanel>>();

        /// <summary>The root group of the layout.</summary>
        public LayoutGroup LayoutRoot
        {
            get => (LayoutGroup)GetValue(LayoutRootProperty);
            set => SetValue(LayoutRootProperty, value);
        }

        /// <summary>
        /// View models to show as panels: each item gets a panel in the group whose Name equals its
        /// TargetName (IMVVMDockingProperties), else in the root group, styled with that group's
        /// ItemStyle. The panel's content and data context are the item, so its view comes from the
        /// DataTemplate for the item's type. An item that leaves the collection takes its panel with it.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>Raised before a panel closes; setting Cancel keeps it open.</summary>
        public event DockItemCancelEventHandler DockItemClosing;

        /// <summary>The manager a panel belongs to: its nearest DockLayoutManager ancestor.</summary>
        internal static DockLayoutManager FindOwner(DependencyObject element)
        {
            var current = element;
            while (current != null)
            {
                current = current is Visual ? VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);
                if (current is DockLayoutManager manager)
                    return manager;
            }
            return null;
        }

        /// <summary>
        /// Asks DockItemClosing, then, unless the close was cancelled, runs the panel's CloseCommand
        /// when it has one (its view model closes or hides itself), else hides the panel.
        /// </summary>
        internal void Close(LayoutPanel panel)
        {
            var args = new ItemCancelEventArgs(panel);
            DockItemClosing?.Invoke(this, args);
            if (args.Cancel)
                return;
            if (panel.CloseCommand != null)
            {
                if (panel.CloseCommand.CanExecute(null))
                    panel.CloseCommand.Execute(null);
                return;
            }
            panel.Visibility = Visibility.Collapsed;
            panel.SetCurrentValue(LayoutPanel.IsActiveProperty, false);
        }

        private void OnLayoutRootChanged(LayoutGroup root)
        {
            RemoveItemPanels();
            Child = root;
            SyncItemPanels();
        }

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
            RemoveItemPanels();
            if (newItems is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnItemsSourceCollectionChanged;
            SyncItemPanels();
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SyncItemPanels();
        }

        /// <summary>Removes the panels of items no longer in ItemsSource and adds a panel for each new item.</summary>
        private void SyncItemPanels()
        {
            if (LayoutRoot == null)
                return;
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            foreach (var pair in _itemPanels.Where(p => !items.Any(i => ReferenceEquals(i, p.Key))).ToList())
            {
                RemovePanel(pair.Value);
                _itemPanels.Remove(pair);
            }
            foreach (var item in items.Where(i => !_itemPanels.Any(p => ReferenceEquals(p.Key, i))))
            {
                var group = FindGroup((item as IMVVMDockingProperties)?.TargetName) ?? LayoutRoot;
                var panel = group is DocumentGroup ? new DocumentPanel() : new LayoutPanel();
                if (group.ItemStyle != null)
                    panel.Style = group.ItemStyle;
                panel.DataContext = item;
                panel.Content = item;
                group.Items.Add(panel);
                _itemPanels.Add(new KeyValuePair<object, LayoutPanel>(item, panel));
            }
        }

        private void RemoveItemPanels()
        {
            foreach (var pair in _itemPanels)
                RemovePanel(pair.Value);
            _itemPanels.Clear();
        }

        private static void RemovePanel(LayoutPanel panel)
        {
            (LogicalTreeHelper.GetParent(panel) as LayoutGroup)?.Items.Remove(panel);
        }

        /// <summary>The group of this layout (not of layouts nested in panels) with the given name, or null.</summary>
        private LayoutGroup FindGroup(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var stack = new Stack<LayoutGroup>();
            stack.Push(LayoutRoot);
            while (stack.Count > 0)
            {
                var group = stack.Pop();
                if (group.Name == name)
                    return group;
                foreach (var child in group.Items.OfType<LayoutGroup>())
                    stack.Push(child);
            }
            return null;
        }

        /// <summary>Makes the panel the active one; the previously active panel is deactivated.</summary>
        internal void Activate(LayoutPanel panel)
        {
            if (ReferenceEquals(_activePanel, panel))
                return;
            var previous = _activePanel;
            _activePanel = panel;
            previous?.SetCurrentValue(LayoutPanel.IsActiveProperty, false);
        }

        /// <summary>
        /// Writes the layout to an XML file: for every group and panel (by name, else by position)
        /// its item width, item height and whether it is closed.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            var root = new XElement("DockLayout");
            foreach (var pair in LayoutItems())
            {
                root.Add(new XElement("Item",
                    new XAttribute("Key", pair.Key),
                    new XAttribute("ItemWidth", ToText(GetGridLength(pair.Value, LayoutGroup.ItemWidthProperty))),
                    new XAttribute("ItemHeight", ToText(GetGridLength(pair.Value, LayoutGroup.ItemHeightProperty))),
                    new XAttribute("Closed", pair.Value.Visibility == Visibility.Collapsed)));
            }
            new XDocument(root).Save(path);
        }

        /// <summary>Applies a layout written by SaveLayoutToXml to the groups and panels that are still present.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var items = LayoutItems().ToDictionary(p => p.Key, p => p.Value);
            var converter = new GridLengthConverter();
            foreach (var element in XDocument.Load(path).Root.Elements("Item"))
            {
                if (!items.TryGetValue((string)element.Attribute("Key"), out var item))
                    continue;
                item.SetCurrentValue(LayoutGroup.ItemWidthProperty, converter.ConvertFromInvariantString((string)element.Attribute("ItemWidth")));
                item.SetCurrentValue(LayoutGroup.ItemHeightProperty, converter.ConvertFromInvariantString((string)element.Attribute("ItemHeight")));
                item.Visibility = (bool)element.Attribute("Closed") ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private static GridLength GetGridLength(FrameworkElement element, DependencyProperty property)
        {
            return (GridLength)element.GetValue(property);
        }

        private static string ToText(GridLength length)
        {
            return new GridLengthConverter().ConvertToInvariantString(length);
        }

        /// <summary>All groups and panels of the layout, depth first, keyed by name or by their position path.</summary>
        private IEnumerable<KeyValuePair<string, FrameworkElement>> LayoutItems()
        {
            if (LayoutRoot == null)
                yield break;
            var stack = new Stack<KeyValuePair<string, FrameworkElement>>();
            stack.Push(new KeyValuePair<string, FrameworkElement>("0", LayoutRoot));
            while (stack.Count > 0)
            {
                var pair = stack.Pop();
                var element = pair.Value;
                var key = string.IsNullOrEmpty(element.Name) ? pair.Key : element.Name;
                yield return new KeyValuePair<string, FrameworkElement>(key, element);
                if (!(element is LayoutGroup group))
                    continue;
                for (var i = group.Items.Count - 1; i >= 0; i--)
                {
                    var child = group.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement ?? group.Items[i] as FrameworkElement;
                    if (child != null)
                        stack.Push(new KeyValuePair<string, FrameworkElement>(pair.Key + "." + i.ToString(CultureInfo.InvariantCulture), child));
                }
            }
        }
    }
}
