/*
 * Keeps the data object grid's column widths in step across every live instance through static
 * events. One notifier per column watches the header width and raises the static column-size
 * delegate with the column's tag and width. A static settings event pushes widths back into each
 * subscribed instance's matching columns. The first load raises a static grid-loaded event. Unload
 * disposes the notifiers and unsubscribes, and a one-shot reload handler sets up observation
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Models;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using DevExpress.Xpf.Grid;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.UserControls
{
    public partial class ContentGridUserControl
    {
        /// <summary>
        /// These ids must equal the grid columns' Tag values. Only columns tagged with one of these
        /// six report size changes.
        /// </summary>
        public const string ColumnIdName = "DoName";
        public const string ColumnIdValue = "DoValue";
        public const string ColumnIdSource = "DoSource";
        public const string ColumnIdState = "DoState";
        public const string ColumnIdDefaultValue = "DoDefaultValue";
        public const string ColumnIdDescription = "DoDescription";

        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register(
            "Menu",
            typeof(MenuViewModel),
            typeof(ContentGridUserControl));

        /// <summary>
        /// Filled by ObserveColumnSizes and emptied on unload, so each live column has exactly one
        /// notifier at a time.
        /// </summary>
        private readonly List<PropertyChangeNotifier> _propertyChangeNotifiers;

        public delegate void ColumnSizeEventHandler(object sender, ColumnSize e);

        public static event EventHandler<ColumnSizes> DataObjectGridColumnSizeSettingsChanged;
        public static event EventHandler<GridControl> DataObjectGridLoaded;
        /// <summary>
        /// This is a public static delegate field, not an event, so outside code may assign or
        /// invoke it. Size changes from every instance go through it with a null sender.
        /// </summary>
        public static ColumnSizeEventHandler DataObjectGridColumnSizeChanged;

        public MenuViewModel Menu
        {
            get => (MenuViewModel)GetValue(MenuProperty);
            set => SetValue(MenuProperty, value);
        }

        public ContentGridUserControl()
        {
            InitializeComponent();

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;

            _propertyChangeNotifiers = new List<PropertyChangeNotifier>();

            // Observation starts here because OnLoaded only raises the loaded event and then
            // detaches itself.
            ObserveColumnSizes();
        }

        /// <summary>
        /// Runs at construction and again when the control is loaded after an unload.
        /// </summary>
        private void ObserveColumnSizes()
        {
            foreach (var gridColumn in GridControl1.Columns)
            {
                var propertyChangeNotifier = new PropertyChangeNotifier(gridColumn, BaseColumn.ActualHeaderWidthProperty);
                propertyChangeNotifier.ValueChanged += OnColumnSizeChanged;
                _propertyChangeNotifiers.Add(propertyChangeNotifier);
            }

            // This subscribes to a static event; the handler is removed on unload and added again
            // when the control is loaded once more.
            DataObjectGridColumnSizeSettingsChanged += ContentGridUserControl_DataObjectGridColumnSizeSettingsChanged;
        }

        /// <summary>
        /// Notifiers are disposed and cleared here and recreated if the control is loaded
        /// again.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            foreach (var propertyChangeNotifier in _propertyChangeNotifiers)
            {
                propertyChangeNotifier.Dispose();
            }

            _propertyChangeNotifiers.Clear();

            DataObjectGridColumnSizeSettingsChanged -= ContentGridUserControl_DataObjectGridColumnSizeSettingsChanged;
            // Removing the handler before adding it keeps at most one OnReloaded attached, even
            // after several unloads with no load in between.
            Loaded -= OnReloaded;
            Loaded += OnReloaded;
        }

        private void OnReloaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so it runs once per unload and the notifiers are not
            // doubled.
            Loaded -= OnReloaded;
            ObserveColumnSizes();
        }

        public static void InvokeDataObjectGridColumnSizeSettingsChanged(ColumnSizes e)
        {
            // The sender is null, and every instance that is currently subscribed applies the same
            // widths.
            DataObjectGridColumnSizeSettingsChanged?.Invoke(null, e);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The loaded event is raised only for the first load. Later loads go through
            // OnReloaded instead.
            Loaded -= OnLoaded;
            InvokeDataObjectGridLoaded(GridControl1);
        }

        private void ContentGridUserControl_DataObjectGridColumnSizeSettingsChanged(object sender, ColumnSizes e)
        {
            foreach (ColumnSize columnSize in e.ColumnSizeList)
            {
                // Every column needs a non-null tag, and tags must be unique, since a second match
                // makes SingleOrDefault throw.
                var gridColumn = GridControl1.Columns.SingleOrDefault(
                    x => x.Tag.ToString() == columnSize.ColumnId);

                // A NaN width is skipped. A width equal to the current one is also skipped, so a
                // width of 120 arriving at a column already 120 wide does not reset it.
                if (gridColumn is not null
                    && !double.IsNaN(columnSize.Width)
                    && Math.Abs(columnSize.Width - gridColumn.ActualWidth) > double.Epsilon)
                {
                    gridColumn.Width = new GridColumnWidth(columnSize.Width);
                }
            }
        }


        private void OnColumnSizeChanged(object sender, EventArgs e)
        {
            if (sender is PropertyChangeNotifier propertyChangeNotifier)
            {
                if (propertyChangeNotifier.PropertySource is GridColumn gridColumn)
                {
                    // Columns whose tag is not one of the six ids are ignored.
                    if (gridColumn.Tag is string tagColumnName
                        && tagColumnName is ColumnIdName or ColumnIdValue or ColumnIdDefaultValue or ColumnIdSource
                            or ColumnIdState
                            or ColumnIdDescription)
                    {
                        // The column's actual width is reported, even though the notifier watches
                        // the header width.
                        InvokeDataObjectGridColumnSizeChanged(new ColumnSize
                        {
                            ColumnId = tagColumnName,
                            Width = gridColumn.ActualWidth
                        });
                    }
                }
            }
        }

        private static void InvokeDataObjectGridColumnSizeChanged(ColumnSize e)
        {
            DataObjectGridColumnSizeChanged?.Invoke(null, e);
        }

        private static void InvokeDataObjectGridLoaded(GridControl e)
        {
            DataObjectGridLoaded?.Invoke(null, e);
        }
    }
}
