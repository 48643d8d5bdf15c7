/*
 * Attached properties let XAML set up DevExpress grid columns from plain path strings. BindingPath
 * gives a column its value binding, and IsVisiblePath binds the column's Visible property to a
 * path under the DataContext of the nearest enclosing GridControl. Each property's change callback
 * turns the new string into a Binding and applies it only when the target is a GridColumn. Any
 * other target stores the value but is otherwise left unchanged.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Data;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class ColumnBindingHelper
    {
        #region BindingPathProperty

        /// <summary>
        /// Defaults to null, so the callback runs only once a path is actually assigned or changed.
        /// </summary>
        public static readonly DependencyProperty BindingPathProperty = 
            DependencyProperty.RegisterAttached("BindingPath", typeof(string), typeof(ColumnBindingHelper), new UIPropertyMetadata(null, OnBindingPathChanged));


        public static string GetBindingPath(DependencyObject target)
        {
            return (string)target.GetValue(BindingPathProperty);
        }

        public static void SetBindingPath(DependencyObject target, string value)
        {
            target.SetValue(BindingPathProperty, value);
        }

        private static void OnBindingPathChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            OnBindingPathChanged(o, (string)e.NewValue);
        }

        private static void OnBindingPathChanged(DependencyObject o, string newValue)
        {
            if (o is GridColumn gridColumn)
            {
                // Each change replaces the column's previous Binding with a new one whose path is
                // the new string.
                gridColumn.Binding = new Binding(newValue);
            }
        }


        #endregion

        #region IsVisiblePathProperty

        public static readonly DependencyProperty IsVisiblePathProperty =
            DependencyProperty.RegisterAttached("IsVisiblePath", typeof(string), typeof(ColumnBindingHelper), new UIPropertyMetadata(null, OnIsVisiblePathChanged));

        public static string GetIsVisiblePath(DependencyObject target)
        {
            return (string)target.GetValue(IsVisiblePathProperty);
        }

        public static void SetIsVisiblePath(DependencyObject target, string value)
        {
            target.SetValue(IsVisiblePathProperty, value);
        }

        private static void OnIsVisiblePathChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            OnIsVisiblePathChanged(o, (string)e.NewValue);
        }

        private static void OnIsVisiblePathChanged(DependencyObject o, string newValue)
        {
            // The path is prefixed with DataContext, so a value of "ShowDiff" binds to the
            // GridControl's DataContext.ShowDiff. OneWay keeps changes to the column's visibility
            // from being written back to the source.
            var foundBinding = new Binding
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(GridControl), 1),
                Path = new PropertyPath("DataContext." + newValue),
                Mode = BindingMode.OneWay
            };

            if (o is GridColumn gridColumn)
            {
                gridColumn.SetBinding(BaseColumn.VisibleProperty, foundBinding);
            }
        }

        #endregion
    }
}
