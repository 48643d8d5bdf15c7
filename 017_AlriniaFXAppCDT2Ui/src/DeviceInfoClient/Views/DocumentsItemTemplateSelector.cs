/*
 * Picks the tree template for each node by its runtime type, from three templates set through
 * properties. None of the three node classes derives from another, so the order of the checks does
 * not matter.
 */
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Models;

using System;
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views
{
    public class DocumentsItemTemplateSelector : DataTemplateSelector
    {
        public HierarchicalDataTemplate DocumentTreeViewItemTemplate { get; set; }
        public HierarchicalDataTemplate FolderTreeViewItemTemplate { get; set; }
        public HierarchicalDataTemplate SerialNumberTreeViewItemTemplate { get; set; }

        public override DataTemplate SelectTemplate(Object item, DependencyObject container)
        {
            // A null item gets no template, and an unset template property also yields null for
            // its type.
            if (item == null) return null;
            if (item is DocumentTreeViewItem) return DocumentTreeViewItemTemplate;
            if (item is FolderTreeViewItem) return FolderTreeViewItemTemplate;
            if (item is SerialNumberTreeViewItem) return SerialNumberTreeViewItemTemplate;

            // Any other node type throws, so each new tree node class needs its own check above.
            throw new NotImplementedException($"{item.GetType()} is not implemented.");
        }
    }
}
