// Stand-in for DevExpress WPF: the grid cell context menu info and cell display text, the docking tab header visuals and FrameworkElement visual children.
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The handle of a row: its index among the shown rows.</summary>
    public class RowHandle
    {
        public RowHandle(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }

    /// <summary>The row a cell menu is opened for.</summary>
    public class GridCellMenuRowData
    {
        public GridCellMenuRowData(object row, int rowHandle)
        {
            Row = row;
            RowHandle = new RowHandle(rowHandle);
        }

        public object Row { get; }

        public RowHandle RowHandle { get; }
    }

    /// <summary>The DataContext of a cell context menu item: the row and column of the cell.</summary>
    public class GridCellMenuInfo
    {
        public GridCellMenuInfo(GridCellMenuRowData row, BaseColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridCellMenuRowData Row { get; }

        public BaseColumn Column { get; }
    }

    public partial class GridControl
    {
        /// <summary>
        /// The text of the column's field of the row with the handle, as the cell shows it; null for
        /// no row, no column or a field the row does not have.
        /// </summary>
        public string GetCellDisplayText(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(column?.FieldName))
                return null;

            object value = row;
            foreach (var name in column.FieldName.Split('.'))
            {
                var property = value?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                    return null;
                value = property.GetValue(value);
            }

            return value?.ToString() ?? string.Empty;
        }
    }
}

namespace DevExpress.Xpf.Docking
{
    /// <summary>The tab of a document in a document group.</summary>
    public class DocumentPaneItem : ContentControl
    {
    }

    /// <summary>The panel laying out a tab header row.</summary>
    public class TabHeaderTransformPanel : Panel
    {
    }

    /// <summary>The caption part of a tab header.</summary>
    public class TemplatedTabCaptionControl : ContentControl
    {
    }

    /// <summary>The panel splitting a tab caption into its parts.</summary>
    public class SplitLayoutPanel : StackPanel
    {
    }

    /// <summary>The box holding the buttons (close, pin) of a document tab header.</summary>
    public class DocumentTabHeaderControlBoxControl : ItemsControl
    {
    }

    /// <summary>A button in a tab header's control box.</summary>
    public class ControlBoxButton : Button
    {
    }
}

namespace DevExpress.Xpf.Core.Native
{
    public static class VisualChildrenExtensions
    {
        /// <summary>
        /// The visual children of the element, depth-first; with includeSelf the element comes first.
        /// </summary>
        public static IEnumerable<DependencyObject> VisualChildren(this DependencyObject element, bool includeSelf)
        {
            if (element == null)
                yield break;
            if (includeSelf)
                yield return element;
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                foreach (var child in VisualChildren(VisualTreeHelper.GetChild(element, i), true))
                    yield return child;
            }
        }
    }
}
