/*
 * Code-behind for a DevExpress grid of event rows that keeps the grid in step with a
 * TableViewModel. The view model is attached once, on Loaded or DataContextChanged, and drives the
 * grid through events: legend filtering, marked rows, export, print, scrolling, and resets of
 * filter and sort. Filter, selection, key and mouse changes go back to the view model through its
 * commands, queued on the dispatcher at Input priority. _oldSelectedItems is the shared state: it
 * maps each grid-selected row to the IsSelected value it had before, so rows that leave the
 * selection get that value back. Export and print save the grid layout to a memory stream first
 * and restore it afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing;
using Alrinia.FX.App.CDT2.Ui;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using SciChart.Core.Extensions;
using DevExpress.Xpf.Editors.Filtering;
using DevExpress.XtraPrinting;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Table
{
	public partial class TableView
	{
		/// <summary>
		/// Maps each row now selected in the grid to the IsSelected flag it had before selection.
		/// UpdateSelection keeps this map, and the marked-rows handler rewrites its values.
		/// </summary>
		private Dictionary<object, bool> _oldSelectedItems = new Dictionary<object, bool>();
		private TableViewModel _tableViewModel;
		/// <summary>
		/// Class ids matched by the Info fast-filter button: the eight ChartViewModel lists joined
		/// in the order added below.
		/// </summary>
		private readonly List<int> _infoList;
		/// <summary>
		/// Time of the last selection change that added rows; the mouse-down handler measures its
		/// 300 ms window from here.
		/// </summary>
		private DateTime _lastSelectedRowTimestamp;
		/// <summary>
		/// Set on Loaded; until then, selection changes are cleared and ignored.
		/// </summary>
		private bool _loaded;

		public TableView()
		{
			InitializeComponent();

			_infoList = new List<int>(ChartViewModel.SortedClassIdsCmd);
			_infoList.AddRange(ChartViewModel.SortedClassIdsCustomer);
			_infoList.AddRange(ChartViewModel.SortedClassIdsReports);
			_infoList.AddRange(ChartViewModel.SortedClassIdsReserved);
			_infoList.AddRange(ChartViewModel.SortedClassIdsSafty);
			_infoList.AddRange(ChartViewModel.SortedClassIdsService);
			_infoList.AddRange(ChartViewModel.SortedClassIdsNotReadyRemote);
			_infoList.AddRange(ChartViewModel.SortedClassIdsRest);

			Loaded += TableView_Loaded;
			DataContextChanged += TableView_DataContextChanged;
		}

		/// <summary>
		/// Returns the grid's selected rows as a list, or null when SelectedItems is null. Example:
		/// row A with IsSelected true is selected, so A→true is stored and A.IsSelected becomes
		/// false; when A is later deselected, A.IsSelected goes back to true and A leaves the map.
		/// </summary>
		internal List<UiEventBase> UpdateSelection()
		{
			if (_dataGrid.SelectedItems == null)
			{
				return null;
			}

			foreach (var selectedItem in _dataGrid.SelectedItems)
			{
				if (!_oldSelectedItems.ContainsKey(selectedItem))
				{
					// The flag is stored only the first time a row is seen, because later calls
					// would read the false set on the next line.
					_oldSelectedItems.Add(selectedItem, ((UiEventBase)selectedItem).IsSelected);
				}
				((UiEventBase)selectedItem).IsSelected = false;
			}

			var newDictionary = new Dictionary<object, bool>();
			// Rows still selected keep their entry; rows no longer selected get their stored flag
			// back and are dropped.
			foreach (var oldItem in _oldSelectedItems)
			{
				if (_dataGrid.SelectedItems.Contains(oldItem.Key))
				{
					newDictionary.Add(oldItem.Key, oldItem.Value);
				}
				else
				{
					((UiEventBase)oldItem.Key).IsSelected = oldItem.Value;
				}
			}

			_oldSelectedItems = new Dictionary<object, bool>(newDictionary);

			var selectedList = new List<UiEventBase>();
			_dataGrid.SelectedItems.Cast<UiEventBase>().ForEachDo(x => selectedList.Add(x));

			return selectedList;
		}

		private void view_FilterEditorCreated(object sender, FilterEditorEventArgs e)
		{
			e.FilterControl.Loaded += FilterControl_Loaded;
		}

		private void FilterControl_Loaded(object sender, RoutedEventArgs e)
		{
			var filterControl = sender as FilterControl;
			// EnableModelessKeyboardInterop lets a WPF window receive keyboard input when it is
			// opened from a Windows Forms host, so typing in the filter editor works.
			var parentWindow = LayoutHelper.FindLayoutOrVisualParentObject<Window>(filterControl, false);
			if (parentWindow != null)
			{
				ElementHost.EnableModelessKeyboardInterop(parentWindow);
			}
			// The handler removes itself, so the interop setup runs once per filter control.
			filterControl.Loaded -= FilterControl_Loaded;
		}

		private void TableView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			InitializeViewModel();
		}

		private void TableView_Loaded(object sender, RoutedEventArgs e)
		{
			InitializeViewModel();
			_loaded = true;
		}

		/// <summary>
		/// Both Loaded and DataContextChanged call this, so the guards keep the events from being
		/// subscribed twice. A later switch to a different view model is not picked up, because
		/// _tableViewModel is already set.
		/// </summary>
		private void InitializeViewModel()
		{
			if (DataContext == null)
			{
				return;
			}
			if (_tableViewModel != null)
			{
				return;
			}

			_tableViewModel = DataContext as TableViewModel;
			_tableViewModel.OnAnnotationFilteringChanged += _tableViewModel_OnAnnotationFilteringChanged;
			_tableViewModel.OnMarkedRowsChanged += _tableViewModel_OnMarkedRowsChanged;
			_tableViewModel.OnExportTableClicked += _tableViewModel_OnExportTableClicked;
			_tableViewModel.OnPrintTable += _tableViewModel_OnPrintTable;
			_tableViewModel.OnScrollIntoView += _tableViewModel_OnScrollIntoView;
			_tableViewModel.OnRemoveFilter += _tableViewModel_OnRemoveFilter;
			_tableViewModel.OnClearSorting += TableViewModelOnOnClearSorting;
		}

		private void TableViewModelOnOnClearSorting(object sender, EventArgs eventArgs)
		{
			foreach (var column in _dataGrid.Columns)
			{
				column.SortOrder = DevExpress.Data.ColumnSortOrder.None;
			}
		}

		/// <summary>
		/// Builds a filter that hides each class id whose legend entry is switched off and that has
		/// a column name, e.g. "[Col] &lt;&gt; '5' And [Col] &lt;&gt; '7'".
		/// </summary>
		private void _tableViewModel_OnAnnotationFilteringChanged(object sender, OnAnnotationFilteringChangedEventArgs e)
		{
			var filterStatement = new StringBuilder();

			foreach (var source in e.LegendStates)
			{
				if (!source.Key.NameOfClassIdColumnHeader.IsNullOrEmpty() && source.Value == false)
				{
					filterStatement.Append($"[{source.Key.NameOfClassIdColumnHeader}] <> '{source.Key.ClassId}' And ");
				}
			}

			var filter = filterStatement.ToString();
			// Strips the trailing " And ", which is five characters long. With no entries switched
			// off, the string stays empty and the grid filter is cleared.
			if (filter.Length > 5)
			{
				filter = filter.Substring(0, filter.Length - 5);
			}
			_dataGrid.FilterString = filter;
		}

		private void _tableViewModel_OnMarkedRowsChanged(object sender, OnMarkedRowsChangedEventArgs e)
		{
			// Each remembered row's stored flag becomes "is it in MarkedRows", so UpdateSelection
			// restores the marked state when the row leaves the selection.
			var newDictionary = new Dictionary<object, bool>();

			foreach (var oldItem in _oldSelectedItems)
			{
				newDictionary.Add(oldItem.Key, e.MarkedRows.Contains(oldItem.Key));
			}

			_oldSelectedItems.Clear();
			_oldSelectedItems.AddRange(newDictionary);

			UpdateSelection();

			// Only with no grid selection does the table jump to the first marked row.
			if (_oldSelectedItems.Count == 0)
			{
				ScrollIntoView(true, e.MarkedRows.ToArray());
			}
		}

		/// <summary>
		/// Scrolls the first given row into view. With jumpToStart, it finds that row's visible
		/// index and puts it three rows below the top, e.g. index 10 → TopRowIndex 7 and index 2 →
		/// 0. If the row is not found, the top row is 0.
		/// </summary>
		private void ScrollIntoView(bool jumpToStart, params UiEventBase[] markedRows)
		{
			if (markedRows.Length == 0)
			{
				return;
			}

			var index = 0;

			_dataGrid.View.ScrollIntoView(markedRows.First());

			if (jumpToStart)
			{
				for (var i = 0; i < _dataGrid.VisibleRowCount; i++)
				{
					var handle = _dataGrid.GetRowHandleByVisibleIndex(i);
					if (markedRows[0] == _dataGrid.GetRow(handle))
					{
						index = _dataGrid.GetRowVisibleIndexByHandle(handle);
						break;
					}
				}

				_dataGrid.View.TopRowIndex = index > 3 ? index - 3 : 0;
			}
		}

		private void _tableViewModel_OnExportTableClicked(object sender, OnExportTableClickedEventArgs e)
		{
			ExportToXlsx(e.FileName, e.ExportCompleteTable);
		}

		/// <summary>
		/// For a complete export, columns are best-fitted and filter and grouping are cleared, so
		/// every row is written. The finally block restores the saved layout, filter and grouping
		/// even if the export throws.
		/// </summary>
		private void ExportToXlsx(string fileName, bool exportCompleteTable)
		{
			var tableView = (DevExpress.Xpf.Grid.TableView)_dataGrid.View;

			using (var stream = new MemoryStream())
			{
				_dataGrid.SaveLayoutToStream(stream);
				// Rewinds the stream so RestoreLayoutFromStream reads from the start.
				stream.Seek(0, SeekOrigin.Begin);
				tableView.PrintAutoWidth = false;

				if (exportCompleteTable)
				{
					tableView.BestFitColumns();

					_dataGrid.FilterString = "";

					_dataGrid.ClearGrouping();
				}

				try
				{
					using (var printableControlLink = new PrintableControlLink(tableView))
					{
						printableControlLink.ExportToXlsx(fileName, new XlsxExportOptions()
						{
							ExportMode = XlsxExportMode.SingleFile,
							ShowGridLines = true,
							TextExportMode = TextExportMode.Value,
						});
					}
				}
				finally
				{
					_dataGrid.RestoreLayoutFromStream(stream);
				}
			}
		}

		/// <summary>
		/// The splash shown here is hidden by PrintOut_PrintoutRendered. The print cell style and
		/// best fit last only for the printout, because the layout is restored after Print returns.
		/// </summary>
		private void _tableViewModel_OnPrintTable(object sender, EventArgs e)
		{
			var tableView = (DevExpress.Xpf.Grid.TableView)_dataGrid.View;

			EventLogViewerViewModel.ShowSplash(SoftwareTexts.T_EventLogViewerNeu_PrintPreviewIsStartedPleaseWai_4322);

			using (var stream = new MemoryStream())
			{
				_dataGrid.SaveLayoutToStream(stream);
				stream.Seek(0, SeekOrigin.Begin);

				tableView.PrintCellStyle = FindResource("PrintCellStyle") as Style;
				tableView.BestFitColumns();

				var printOut = new PrintOut(tableView, true, _tableViewModel.PrintReportDataContext, EventLogViewerViewModel.MainView);
				printOut.PrintoutRendered += PrintOut_PrintoutRendered;
				try
				{
					printOut.Print();
				}
				finally
				{
					_dataGrid.RestoreLayoutFromStream(stream);
				}
			}
		}

		private void PrintOut_PrintoutRendered(object sender, EventArgs e)
		{
			EventLogViewerViewModel.HideSplash(true);
			((PrintOut)sender).PrintoutRendered -= PrintOut_PrintoutRendered;
		}

		/// <summary>
		/// Group rows (negative handles) split the visible data rows into blocks, and each block
		/// goes to RowVisibilityChangedCommand separately, the last one after the loop.
		/// filteredList gathers every data row, including the children of group rows, for
		/// FilteringChangedCommand.
		/// </summary>
		private void DataGrid_OnFilterChanged(object sender, RoutedEventArgs e)
		{
			if (_tableViewModel == null)
			{
				return;
			}

			var visibleList = new List<UiEventBase>();
			var filteredList = new List<UiEventBase>();

			for (var i = 0; i < _dataGrid.VisibleRowCount; i++)
			{
				var handle = _dataGrid.GetRowHandleByVisibleIndex(i);
				GetRowsRecursive(handle, filteredList);

				if (handle < 0)
				{
					if (0 < visibleList.Count)
					{
						// The list is cleared right after this closure is queued, and the closure
						// runs later, so it is given its own copy of the block.
						var blockList = new List<UiEventBase>(visibleList);
						// Input priority runs the command after the grid has finished its current
						// update.
						Dispatcher.BeginInvoke(new Action(() =>
						{
							_tableViewModel?.RowVisibilityChangedCommand.Execute(blockList);
						}), DispatcherPriority.Input);
						visibleList.Clear();
					}
					continue;
				}

				var uiEvent = (UiEventBase)_dataGrid.GetRow(handle);
				visibleList.Add(uiEvent);
			}

			if (0 <= visibleList.Count)
			{
				Dispatcher.BeginInvoke(new Action(() =>
				{
					_tableViewModel?.RowVisibilityChangedCommand.Execute(visibleList);
				}), DispatcherPriority.Input);
			}

			Dispatcher.BeginInvoke(new Action(() =>
			{
				_tableViewModel?.FilteringChangedCommand.Execute(filteredList);
			}), DispatcherPriority.Input);

			// Brings a remembered selected row back into view after the filter changes.
			if (_oldSelectedItems.Count > 0)
			{
				ScrollIntoView(true, _oldSelectedItems.Last().Key as UiEventBase);
			}
		}

		/// <summary>
		/// A negative handle is a group row, so its children are walked, descending into nested
		/// groups. The Contains check stops a data row that is reached both as a visible row and as
		/// a group child from being added twice.
		/// </summary>
		private void GetRowsRecursive(int handle, List<UiEventBase> rows)
		{
			if (0 > handle)
			{
				var childRowCount = _dataGrid.GetChildRowCount(handle);
				for (var childIndex = 0; childIndex < childRowCount; childIndex += 1)
				{
					var childHandle = _dataGrid.GetChildRowHandle(handle, childIndex);
					if (childHandle < 0)
					{
						GetRowsRecursive(childHandle, rows);
					}
					else
					{
						var uiEvent = (UiEventBase)_dataGrid.GetRow(childHandle);
						if (!rows.Contains(uiEvent))
						{
							rows.Add(uiEvent);
						}
					}
				}
			}
			else
			{
				var uiEvent = (UiEventBase)_dataGrid.GetRow(handle);
				if (!rows.Contains(uiEvent))
				{
					rows.Add(uiEvent);
				}
			}
		}

		private void DataGrid_OnCustomGroupDisplayText(object sender, CustomGroupDisplayTextEventArgs e)
		{
			// Appends the child count to the group caption, e.g. "Error" becomes "Error (12)".
			e.DisplayText += $" ({_dataGrid.GetChildRowCount(e.RowHandle)})";
		}

		private void DataViewBase_OnFocusedRowHandleChanged(object sender, FocusedRowHandleChangedEventArgs e)
		{
			_dataGrid.View.FocusedRowHandle = int.MinValue; // StateStorage of rows should only save the row indicator
		}

		private void _dataGrid_OnSelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			if (!_loaded) // Somehow it seems like OnSelectionChanged is fired before OnLoaded.
			{
				_dataGrid.SelectedItems.Clear();
				return;
			}

			var selectedList = UpdateSelection();

			if (selectedList == null) return;

			// Queued so the view model gets the selection after the grid has finished changing it.
			Dispatcher.BeginInvoke(new Action(() =>
			{
				_tableViewModel?.RowSelectionChangedCommand.Execute(selectedList);
			}), DispatcherPriority.Input);

			// Use this action to detect a mouse click on a chart marker, as the _dataGrid.SelectedItems.Clear(); is called frequently on mouse clicks
			if (e.Action == CollectionChangeAction.Add)
			{
				_lastSelectedRowTimestamp = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Up/Down moves from the last entry in _oldSelectedItems. Up scans from the top and stops
		/// at that row, leaving nextRowHandle on the row just above it; Down scans from the bottom
		/// and leaves the row just below it. If there is no such row, or it is a group row
		/// (negative handle), nothing moves. Without Shift the selection is replaced; with Shift it
		/// is extended.
		/// </summary>
		private void _dataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Down && e.Key != Key.Up)
			{
				return;
			}

			if (_oldSelectedItems.IsNullOrEmpty())
			{
				return;
			}

			var selectedItem = _oldSelectedItems.LastOrDefault();
			var nextRowHandle = -1;

			if (e.Key == Key.Up)
			{
				for (var i = 0; i < _dataGrid.VisibleRowCount; i++)
				{
					var handle = _dataGrid.GetRowHandleByVisibleIndex(i);
					if ((UiEventBase)_dataGrid.GetRow(handle) == selectedItem.Key)
					{
						break;
					}

					nextRowHandle = handle;
				}
			}

			if (e.Key == Key.Down)
			{
				for (var i = _dataGrid.VisibleRowCount - 1; i >= 0; i--)
				{
					var handle = _dataGrid.GetRowHandleByVisibleIndex(i);
					if ((UiEventBase)_dataGrid.GetRow(handle) == selectedItem.Key)
					{
						break;
					}

					nextRowHandle = handle;
				}
			}

			if (nextRowHandle >= 0)
			{
				if ((Keyboard.Modifiers & ModifierKeys.Shift) == 0)
				{
					_dataGrid.UnselectAll();
				}

				_dataGrid.SelectItem(nextRowHandle);

				ScrollIntoView(false, (UiEventBase)_dataGrid.SelectedItem);
			}

			// The grid's own arrow navigation is always suppressed for Up/Down once a selection
			// exists.
			e.Handled = true;
		}

		private void _tableViewModel_OnScrollIntoView(object sender, OnScrollIntoViewEventArgs e)
		{
			ScrollIntoView(false, e.UiEventBase);
		}

		private void _tableViewModel_OnRemoveFilter(object sender, EventArgs e)
		{
			_dataGrid.FilterString = string.Empty;
		}

		/// <summary>
		/// All three buttons checked means no filter. Otherwise each checked category adds
		/// OR-joined class-id tests, e.g. Error {1,2} and Warning {3} give "[EventClassId] = 1 OR
		/// [EventClassId] = 2 OR [EventClassId] = 3". With none checked, the filter is empty.
		/// </summary>
		private void FastFilterChanged(object sender, RoutedEventArgs e)
		{
			if (ErrorBtn.IsChecked.Value && WarningBtn.IsChecked.Value && InfoBtn.IsChecked.Value)
			{
				_dataGrid.FilterString = "";
				return;
			}

			var sb = new StringBuilder();

			if (ErrorBtn.IsChecked.Value)
			{
				for (var i = 0; i < ChartViewModel.SortedClassIdsError.Count; i++)
				{
					var value = ChartViewModel.SortedClassIdsError[i];
					sb.Append("[EventClassId] = ");
					sb.Append(value);
					if (i < ChartViewModel.SortedClassIdsError.Count - 1)
					{
						sb.Append(" OR ");
					}
				}
			}

			if (WarningBtn.IsChecked.Value)
			{
				// An OR separator is needed only when an earlier category wrote something.
				if (sb.Length > 0)
				{
					sb.Append(" OR ");
				}

				for (var i = 0; i < ChartViewModel.SortedClassIdsWarn.Count; i++)
				{
					var value = ChartViewModel.SortedClassIdsWarn[i];
					sb.Append("[EventClassId] = ");
					sb.Append(value);
					if (i < ChartViewModel.SortedClassIdsWarn.Count - 1)
					{
						sb.Append(" OR ");
					}
				}
			}

			if (InfoBtn.IsChecked.Value)
			{
				if (sb.Length > 0)
				{
					sb.Append(" OR ");
				}

				for (var i = 0; i < _infoList.Count; i++)
				{
					var value = _infoList[i];
					sb.Append("[EventClassId] = ");
					sb.Append(value);
					if (i < _infoList.Count - 1)
					{
						sb.Append(" OR ");
					}
				}
			}

			_dataGrid.FilterString = sb.ToString();
		}

		/// <summary>
		/// A left click on a row that is already selected deselects it. A click within 300 ms of
		/// the last selection add leaves the row selected.
		/// </summary>
		private void _dataGrid_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.LeftButton != MouseButtonState.Pressed)
			{
				return;
			}

			var hit = _tableView.CalcHitInfo(e.OriginalSource as DependencyObject);
			int handle = hit.RowHandle;

			if (_tableView.IsRowSelected(handle) && (DateTime.UtcNow - _lastSelectedRowTimestamp > new TimeSpan(0, 0, 0, 0, 300)))
			{
				_dataGrid.UnselectItem(handle);
			}
		}
	}
}
