/*
 * Code-behind for the process data monitor document view. On construction it registers for
 * messenger notifications and for a Loaded handler that runs once and tells the view model the
 * view is ready. It switches to the second tab when asked to by a message. It hands the chart grid
 * to the view model once the grid loads, and it sorts the Identifier column by data object type
 * first and by id second.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using DevExpress.Xpf.Grid;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main.Default
{
	/// <summary>
	/// Interaction logic for ProcessDataMonitorDefaultUserControl.xaml
	/// </summary>
	public partial class ProcessDataMonitorDefaultUserControl : DockDocumentControlBase
	{
		public ProcessDataMonitorDefaultUserControl()
		{
			InitializeComponent();

			Loaded += OnLoaded;
			Messenger.Default.Register<ProcessDataMonitorMessage>(this, HandleMessage);
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribes first so a later Loaded event does not call OnViewLoaded a second time.
			Loaded -= OnLoaded;

			var viewModel = DataContext as ProcessDataMonitorViewModel;
			viewModel.OnViewLoaded();
		}

		private void HandleMessage(ProcessDataMonitorMessage message)
		{
			if (message.Notification == "SelectLoggedDataObjectsTab")
			{
				// Index 1 is the second tab of TabControl1.
				TabControl1.SelectedIndex = 1;
			}
		}

		private void ChartGrid_OnLoaded(object sender, RoutedEventArgs e)
		{
			// The designer has no real view model, so return before the check below would throw.
			if (ViewModelBase.IsInDesignModeStatic)
				return;

			var viewModel = DataContext as ProcessDataMonitorViewModel;
			if (viewModel == null)
				throw new InvalidOperationException("No ProcessDataMonitorViewModel");

			viewModel.InitChartGrid(ChartGrid);
		}

		private void GridControl_OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column.FieldName == "Identifier")
			{
				string value1 = (string)e.Value1;
				string value2 = (string)e.Value2;

				var identifierSplit1 = new IdentifierSplit(value1);
				var identifierSplit2 = new IdentifierSplit(value2);

				int cmp1 = identifierSplit1.DataObjectType.CompareTo(identifierSplit2.DataObjectType);
				int cmp2 = identifierSplit1.DataObjectId.CompareTo(identifierSplit2.DataObjectId);
				// Type decides the order and id only breaks ties, replacing the grid's default
				// comparison of the whole identifier string.
				e.Result = cmp1 == 0 ? cmp2 : cmp1;
				e.Handled = true;
			}
		}
	}
}
