/*
 * Code-behind for a window that compares datasets side by side in a DevExpress grid, with the real
 * work left to a DatasetDiffViewModel taken from DataContext. The constructor subscribes to two
 * MvvmLight messages, and closing unsubscribes them, so each window reacts only while it is open.
 * Loading triggers the view model's data load and then logs a usage event; closing logs the
 * matching event with false. A custom row filter applies the view model's filter flags to each
 * row, and selection changes copy the selected dataset cells into the view model. Dropped files
 * are passed to the view model one by one.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using NotNullAttribute = Alrinia.Client.Modules.Utils.Common.Logic.Attributes.NotNullAttribute;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight.Messaging;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
	public partial class DatasetDiffWindow : BaseWindow
	{
		public DatasetDiffWindow()
		{
			InitializeComponent();
			Loaded += OnLoaded;
			Closing += OnClosing;
			Messenger.Default.Register<DatasetDiffMessage>(this, HandleDatasetDiffMessage);
			Messenger.Default.Register<DatasetDiffBestFitColumnMessage>(this, HandleBestFitColumnsMessage);
		}

		/// <summary>
		/// Unregistering here keeps the static Messenger from holding this window and calling into
		/// it after it closes.
		/// </summary>
		private void OnClosing(object sender, CancelEventArgs e)
		{
			Closing -= OnClosing;
			Messenger.Default.Unregister<DatasetDiffMessage>(this, HandleDatasetDiffMessage);
			Messenger.Default.Unregister<DatasetDiffBestFitColumnMessage>(this, HandleBestFitColumnsMessage);
			AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DatasetDiff, Guid.ToString(), false));
		}

		/// <summary>
		/// Sets IsBusy first and does the column fitting later at ContextIdle priority, so the busy
		/// state can be shown before the fit runs; IsBusy is reset inside the queued callback.
		/// </summary>
		private void HandleBestFitColumnsMessage(DatasetDiffBestFitColumnMessage message)
		{
			if (DataContext == null) return;

			if (!(DataContext is DatasetDiffViewModel vm))
				throw new InvalidOperationException($"DataContext is not of expected type {nameof(DatasetDiffViewModel)}. Given type: {DataContext.GetType()}");

			vm.IsBusy = true;
			Dispatcher.BeginInvoke(() =>
			{
				// A null Index fits every column; an index past the last column also falls back to
				// fitting every column.
				if (message.Index == null)
				{
					TableView1.BestFitColumns();
				}
				else
				{
					var column = GridControl1.Columns.ElementAtOrDefault(message.Index.Value);
					if (column != null)
						TableView1.BestFitColumn(column);
					else
						TableView1.BestFitColumns();
				}

				vm.IsBusy = false;
			}, DispatcherPriority.ContextIdle);
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			Loaded -= OnLoaded;
			if (DataContext == null) return;

			if (!(DataContext is DatasetDiffViewModel vm))
				throw new InvalidOperationException($"DataContext is not of expected type {nameof(DatasetDiffViewModel)}. Given type: {DataContext.GetType()}");

			// The usage event is sent only after LoadDataObjects finishes, so a failed load sends
			// no open event.
			await vm.LoadDataObjects();

			AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DatasetDiff, Guid.ToString(), true));
		}

		private void HandleDatasetDiffMessage(DatasetDiffMessage message)
		{
			// Only the "UpdateFilter" text has an effect: it re-runs the grid's row filtering,
			// which calls GridControl_OnCustomRowFilter again for each row.
			if (message.Message == "UpdateFilter")
			{
				GridControl1.RefreshData();
			}
		}

		/// <summary>
		/// Rows are hidden by the view model's checks in this order, and the first match wins. Only
		/// hidden rows get Handled set, so visible rows still go through the grid's own filter.
		/// </summary>
		private void GridControl_OnCustomRowFilter(object sender, RowFilterEventArgs e)
		{
			if (DataContext == null) return;

			if (!(DataContext is DatasetDiffViewModel vm))
				throw new InvalidOperationException($"DataContext is not of expected type {nameof(DatasetDiffViewModel)}. Given type: {DataContext.GetType()}");

			var row = vm.Rows.ElementAt(e.ListSourceRowIndex);

			if (vm.ParametersOnly && !row.DataObjectId.StartsWith("PRM"))
			{
				e.Visible = false;
				e.Handled = true;
				return;
			}

			if (vm.MasterOnly && !row.IsMasterRow)
			{
				e.Visible = false;
				e.Handled = true;
				return;
			}

			if (vm.InitializedValuesOnly && row.InvalidMasterValue)
			{
				e.Visible = false;
				e.Handled = true;
				return;
			}

			if (vm.LnkNoPbInOnly)
			{
				if (!row.Name.StartsWith("LnkNr_PBIn"))
				{
					e.Visible = false;
					e.Handled = true;
					return;
				}
			}

			if (!vm.ShowDeviceSpecific)
			{
				if (row.IsDeviceSpecific)
				{
					e.Visible = false;
					e.Handled = true;
					return;
				}
			}

			var entries = row.Values.ToList();
			// The default value is added as an extra entry so it is compared like another dataset.
			// Non-tag objects get an empty entry.
			if (vm.ShowDefaultValue && vm.ConsiderDefaultValues)
			{
				if (row.DataObject.DataObjectType == DataObjectType.Tag)
				{
					entries.Add(new DataObjectValuePair
					{
						Value = row.DefaultValue,
						RawValue = row.DataObject.ValueAbstract.GetValueAsString()
					});
				}
				else
				{
					entries.Add(new DataObjectValuePair
					{
						Value = String.Empty,
						RawValue = String.Empty
					});
				}
			}

			// With no entries the method returns without setting Visible or Handled, so the grid
			// decides.
			if (!entries.Any())
				return;

			if (vm.HideRowsDataObjectNotFound)
			{
				if (entries.Any(x => x.Value == "---" || x.Value.Contains("NOT FOUND IN DATADEFINITIONS")))
				{
					e.Visible = false;
					e.Handled = true;
					return;
				}
			}

			// Counts distinct values. For example, "1","1","2" form two groups, so the row counts
			// as different; "1","1" form one group, so it does not.
			row.HasDifferentEntries = entries.GroupBy(x => x.Value).Count() != 1;

			switch (vm.SelectedDatasetFilterMode)
			{
				case DatasetFilterMode.All:
					// All returns early and leaves Handled false, so the row stays as it is.
					return;
				case DatasetFilterMode.DifferentEntries:
					{
						e.Visible = entries.GroupBy(x => x.Value).Count() != 1;
						break;
					}
				case DatasetFilterMode.EqualEntries:
					e.Visible = entries.GroupBy(x => x.Value).Count() == 1;
					break;
			}

			e.Handled = !e.Visible;
		}

		private void GridControl1_OnSelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			if (DataContext == null) return;

			if (!(DataContext is DatasetDiffViewModel vm))
				throw new InvalidOperationException($"DataContext is not of expected type {nameof(DatasetDiffViewModel)}. Given type: {DataContext.GetType()}");

			// Only cells in columns whose Tag is a UserDatasetExt are used, and only the first
			// selected cell of each row is taken. MoreThanoneCellPerRowSelected records when a row
			// has more than one.
			var cells = TableView1.GetSelectedCells().Where(x => x.Column?.Tag is UserDatasetExt).ToList();
			
			var groupedByRows = cells.GroupBy(x => x.RowHandle).ToList();
			vm.MoreThanoneCellPerRowSelected = groupedByRows.Any(x => x.Count() != 1);

			var datasetRows = new List<DatasetRowValue>();
			foreach (var group in groupedByRows)
			{
				var cell = group.First();
				if (!(cell.Column.Tag is UserDatasetExt dataset))
					continue;

				if (!(cell.Row is DatasetRow row))
					continue;

				// The dataset index comes from the column's field name. For example, "Values[2]"
				// gives 2, which selects row.Values[2].
				var index = Convert.ToInt32(Between(cell.Column.FieldName, "[", "]"));
				var text = row.Values[index].RawValue;
				datasetRows.Add(new DatasetRowValue
				{
					DataObjectId = row.DataObjectId,
					Value = text,
					RenlanixDeviceInfoService = dataset.RenlanixDeviceInfoService
				});
			}

			vm.SelectedDatasetRows.ClearAndAddRange(datasetRows);

			// deselect device specific cells
			var nonDeviceSpecificCells = TableView1.GetSelectedCells().Where(x =>
			{
				if (x.Column?.Tag is UserDatasetExt dataset)
				{
					var row = x.Row as DatasetRow;
					return row != null && row.IsDeviceSpecific;
				}
				return true;
			}).ToList();
			
			foreach (var each in nonDeviceSpecificCells)
				TableView1.UnselectCell(each.RowHandle, each.Column);
		}

		/// <summary>
		/// Returns the text between the first occurrence of start and the first occurrence of end.
		/// For "Values[3]", startIndex is 6 + 1 = 7 and endIndex is 8, so Substring(7, 1) gives
		/// "3".
		/// </summary>
		private static string Between([NotNull] string s, [NotNull] string start, [NotNull] string end)
		{
			if (s == null)
				throw new ArgumentNullException(nameof(s));

			if (start == null)
				throw new ArgumentNullException(nameof(start));

			if (end == null)
				throw new ArgumentNullException(nameof(end));

			var startIndex = s.IndexOf(start, StringComparison.Ordinal) + start.Length;
			var endIndex = s.IndexOf(end, StringComparison.Ordinal);
			var text = s.Substring(startIndex, endIndex - startIndex);

			return text.ToString();
		}

		private async void DatasetDiffWindow_OnDrop(object sender, System.Windows.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				if (!(e.Data.GetData(DataFormats.FileDrop) is string[] files))
					return;

				if (!(DataContext is DatasetDiffViewModel vm))
					throw new InvalidOperationException($"DataContext is not of expected type {nameof(DatasetDiffViewModel)}. Given type: {DataContext.GetType()}");

				// Each file is awaited before the next one starts, so datasets open one at a time
				// in drop order.
				foreach (var each in files)
				{
					await vm.OpenDatasetImpl(each);
				}
			}
		}

		private void DatasetDiffWindow_OnDragEnter(object sender, System.Windows.DragEventArgs e)
		{
			// Only file drops show the Move effect; any other data shows None.
			e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? System.Windows.DragDropEffects.Move : System.Windows.DragDropEffects.None;
		}

		private void DatasetDiffWindow_OnDragOver(object sender, System.Windows.DragEventArgs e)
		{
			e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? System.Windows.DragDropEffects.Move : System.Windows.DragDropEffects.None;
		}
	}
}
