/*
 * Loads chart files the user picks, groups them in a tree and drives CSV export, copying to a
 * folder and printing for them. OpenFiles parses each file and skips the ones that fail, are
 * filtered out by permissions or are already in the tree. It then hands the rest to
 * AddTreeViewItems, which hangs them under a device node per serial number and, for files with
 * subtypes, a chart-type node. Every leaf is also kept in a flat list that export, save, selection
 * lookup and the export command's enabled state read. Selecting any node copies its details into
 * SelectedTreeViewItemDetails. Overall chart views are registered as view model and control pairs,
 * so a file gets at most one such view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Exceptions;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Models;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Settings;
using Alrinia.FX.App.CDT2.Ui.ChartViewer.Views;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Export;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Factories;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.ChartViewer.ViewModels
{
	public class ChartViewerViewModel : DeviceDocumentPanelViewModel
	{
		private ChartViewerSettings _settings;
		/// <summary>
		/// Flat list of every chart file leaf ever added to the tree. It is searched for duplicates
		/// in OpenFiles and for selection, and only emptied in OnDispose.
		/// </summary>
		private readonly List<TreeViewItemChartFile> _treeViewItemsChartFile;
		private bool _chartFileLoaded;

		/// <summary>
		/// Pairs each overall chart view model with its control. CreateOverallChartView reads it to
		/// refuse a second view of the same file, and RemoveOverallChartView drops a pair by its
		/// control.
		/// </summary>
		private List<ViewModelViewPair<ChartViewModel, UserControl>> _chartViewModelViewPairs { get; }
		private string EXPORT_OK_TXT => Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ChartViewerNeu_ExportWasSuccessful_4496;
		private string EXPORT_NOTOK_TXT => Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ChartViewerNeu_ExportFailedAtLeastOneFileCouldNo_4497;
		private string INFORMATION_TXT => Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_TorquePivotPoints_Information_3807;
		private string ERROR_TXT => Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Global_Error_3490;
		private string ChartViewerTextId => "T_ChartViewerViewModel_ChartViewer";

		public ObservableCollectionEx<TreeViewItemDevice> TreeViewItems { get; }
		public ObservableCollectionEx<TreeViewItemDetails> SelectedTreeViewItemDetails { get; }

		/// <summary>
		/// Invoked with the printable size to get the bitmap and the selected charts. With no
		/// handler the call yields null and printing is abandoned; with several handlers only the
		/// last handler's return value is used.
		/// </summary>
		public event Func<Size, PrintingContainer> PrintSelectedChart;
		public bool ChartFileLoaded
		{
			get => _chartFileLoaded;
			set
			{
				// Skips the change notification when the value is unchanged.
				if (value == _chartFileLoaded)
					return;

				_chartFileLoaded = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Plain auto-property with no change notification; the print command's can-execute check
		/// reads it.
		/// </summary>
		public bool ChartsVisible { get; set; }
		public Window MainView { get; set; }
		public bool ShowMenuBar
		{
			get => GetProperty(() => ShowMenuBar);
			set => SetProperty(() => ShowMenuBar, value);
		}

		public bool ShowStatusBar
		{
			get => GetProperty(() => ShowStatusBar);
			set => SetProperty(() => ShowStatusBar, value);
		}

		public RelayCommand ShowOpenDlgCommand { get; private set; }
		public RelayCommand ShowSaveDlgCommand { get; private set; }
		public RelayCommand ExportCSVCommand { get; private set; }
		public RelayCommand OpenPrintPreviewCommand { get; private set; }
		/// <summary>
		/// Replaced by AddTreeViewItems with only the files added by the latest OpenFiles call, so
		/// it is not cumulative.
		/// </summary>
		public List<UiChartFile> AllChartFiles { get; private set; } = new List<UiChartFile>();

		/// <summary>
		/// settings must not be null, since OriginFileName is read for the base constructor before
		/// the body runs.
		/// </summary>
		public ChartViewerViewModel(ChartViewerSettings settings) : base(ProductType.Other, false, settings.OriginFileName)
		{
			_settings = settings;

			DisplayNameTextId = ChartViewerTextId;

			ShowMenuBar = _settings.ShowMenuBar;
			ShowStatusBar = _settings.ShowStatusBar;

			SelectedTreeViewItemDetails = new ObservableCollectionEx<TreeViewItemDetails>();
			TreeViewItems = new ObservableCollectionEx<TreeViewItemDevice>();
			_treeViewItemsChartFile = new List<TreeViewItemChartFile>();
			_chartViewModelViewPairs = new List<ViewModelViewPair<ChartViewModel, UserControl>>();

			ShowOpenDlgCommand = new RelayCommand(ShowOpenDlg);
			ShowSaveDlgCommand = new RelayCommand(ShowSaveDlg);
			// Export becomes available once at least one chart file leaf exists.
			ExportCSVCommand = new RelayCommand(ExportCSV, () => _treeViewItemsChartFile.Any());
			OpenPrintPreviewCommand = new RelayCommand(OpenPrintPreview, () => ChartsVisible);
		}

		/// <summary>
		/// IsBusy stays true for the whole loop and is only lowered while a modal message box is
		/// open. ChartFileLoaded is set to true after every call, even when nothing new was added.
		/// </summary>
		public void OpenFiles(string[] fileNames)
		{
			var newUiChartFiles = new List<UiChartFile>();

			IsBusy = true;
			foreach (var fileName in fileNames)
			{
				UiChartFile chartFile;
				try
				{
					chartFile = UiChartFileFactory.Create(ChartFileFactory.Create(fileName), null);

					// Users who have the customer view but not the expert view silently skip
					// humidity-time charts, with no journal entry or message.
					if (ViewModelLocator.Instance.MainViewModel.User.PermissionService.Permissions.ChartEventLogViewerCustomerView &&
						!ViewModelLocator.Instance.MainViewModel.User.PermissionService.Permissions.ChartEventLogViewerExpertView
						&& chartFile.ChartFile is
						Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.ChartFileHumidityTime)
						continue;
				}
				catch (FileNotValidException)
				{
					// Unsupported files are only reported in the journal, with $NAME$ replaced by
					// the bare file name, and loading continues with the next file.
					JournalItems.AddMessage(Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ChartViewerViewModel_TheChartIsNotSupported.Replace(
						"$NAME$",
						System.IO.Path.GetFileName(fileName)));
					continue;
				}
				catch (System.IO.FileNotFoundException)
				{
					IsBusy = false;
					MessageBoxEx.Show(MainView, Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ChartViewerViewModel_TheFileWasntFound.Replace(
							"$NAME$",
							System.IO.Path.GetFileName(fileName)),
						INFORMATION_TXT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					IsBusy = true;
					continue;
				}
				catch (Exception e)
				{
					Client.Modules.Logger.Common.Logic.Log.Error(e);
					IsBusy = false;
					MessageBoxEx.Show(MainView, Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ChartViewerViewModel_UnknownErrorOccuredDuringLoading.Replace(
						"$NAME$",
						System.IO.Path.GetFileName(fileName)), Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
					IsBusy = true;
					continue;
				}

				// A file counts as already loaded when an existing leaf matches it by
				// IsTypeDeviceAndNumberEquals. Only leaves already in the tree are compared, not
				// other files from the same call.
				var chartFileTreeItem = _treeViewItemsChartFile
					.FirstOrDefault(x => x.UiChartFile.IsTypeDeviceAndNumberEquals(chartFile));
				if (chartFileTreeItem == null)
					newUiChartFiles.Add(chartFile);
			}

			AddTreeViewItems(newUiChartFiles);

			IsBusy = false;
			ChartFileLoaded = true;
		}

		#region private Methods
		/// <summary>
		/// Returns false with a null control when some registered view model already holds this
		/// file. Otherwise it creates the view model, binds it to a new control and registers the
		/// pair.
		/// </summary>
		internal bool CreateOverallChartView(UiChartFile chartFile, out OverallChartControl chartControl)
		{
			chartControl = null;
			var alreadyExisting = _chartViewModelViewPairs.FirstOrDefault(x => x.ViewModel.UiChartFiles.Contains(chartFile));
			if (alreadyExisting != null)
				return false;

			var chartViewModel = new ChartViewModel(chartFile, true, true, true);
			chartControl = new OverallChartControl
			{
				DataContext = chartViewModel
			};
			_chartViewModelViewPairs.Add(new ViewModelViewPair<ChartViewModel, UserControl>(chartViewModel, chartControl));
			return true;
		}

		/// <summary>
		/// A null control, or one that was never registered, is ignored.
		/// </summary>
		internal void RemoveOverallChartView(OverallChartControl chartControl)
		{
			if (chartControl == null)
				return;

			var viewModelViewPair = _chartViewModelViewPairs.FirstOrDefault(x => Equals(x.View, chartControl));
			if (viewModelViewPair == null)
				return;

			_chartViewModelViewPairs.Remove(viewModelViewPair);
		}

		/// <summary>
		/// Marks the matching leaf as selected, which fires its SelectionChanged and so fills the
		/// details list; unknown files are ignored.
		/// </summary>
		internal void SelectTreeViewItem(UiChartFile chartFile)
		{
			var treeViewItemChartFile = _treeViewItemsChartFile.FirstOrDefault(x => x.UiChartFile == chartFile);
			if (treeViewItemChartFile == null)
				return;

			treeViewItemChartFile.IsSelected = true;
		}

		/// <summary>
		/// Releases the settings and empties every local collection before letting the base class
		/// finish disposing.
		/// </summary>
		protected override void OnDispose()
		{
			_settings = null;
			_chartViewModelViewPairs.Clear();
			_treeViewItemsChartFile.Clear();

			TreeViewItems.Clear();
			SelectedTreeViewItemDetails.Clear();

			base.OnDispose();
		}

		/// <summary>
		/// async void, so exceptions from the export are not observed by any caller. All loaded
		/// files are exported, not only the selected one; the folder dialog starts at the current
		/// directory.
		/// </summary>
		private async void ExportCSV()
		{
			var paths = _treeViewItemsChartFile.Select(x => x.UiChartFile.FileName).ToArray();
			var folderPath = Environment.CurrentDirectory;
			if (FolderBrowserEx.ShowDialog(ref folderPath, "", "ChartViewerExportCSV"))
			{
				if (await ExportManager.ExportFilesToCSVAsync(paths, folderPath))
					MessageBoxEx.Show(MainView, EXPORT_OK_TXT, INFORMATION_TXT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				else
					MessageBoxEx.Show(MainView, EXPORT_NOTOK_TXT, ERROR_TXT, MessageBoxButton.OK, MessageBoxImage.Hand);

				// The target folder is opened in the shell after either outcome, success or
				// failure.
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(folderPath) { UseShellExecute = true });
			}
		}

		/// <summary>
		/// Builds a report header with one line per selected chart: serial number, commission
		/// number, then subtype label and each setting label with its value where present. For
		/// example, serial A1, commission C7, no subtypes and only Setting1Label with text Speed
		/// and Setting1 5 gives "A1 | C7 | Speed 5". The trailing newline is trimmed off.
		/// </summary>
		private void OpenPrintPreview()
		{
			var chartSelection = new StringBuilder();

			var printingContainer = PrintSelectedChart?.Invoke(PrintOut.AvailableRenderSize);

			if (printingContainer == null)
				return;

			if (printingContainer.SelectedChartFiles != null)
			{
				var selectedChartFiles = printingContainer.SelectedChartFiles;
				foreach (var selectedChartFile in selectedChartFiles)
				{
					chartSelection.Append(selectedChartFile.SerialNumber);
					chartSelection.Append($" | {selectedChartFile.CommissionNumber}");
					if (selectedChartFile.HasSubTypes)
					{
						chartSelection.Append($" | {selectedChartFile.SubTypeLabel}");
					}

					if (!string.IsNullOrEmpty(selectedChartFile.Setting1Label?.Text))
						chartSelection.Append($" | {selectedChartFile.Setting1Label} {selectedChartFile.Setting1}");

					if (!string.IsNullOrEmpty(selectedChartFile.Setting2Label?.Text))
						chartSelection.Append($" | {selectedChartFile.Setting2Label} {selectedChartFile.Setting2}");

					if (!string.IsNullOrEmpty(selectedChartFile.Setting3Label?.Text))
						chartSelection.Append($" | {selectedChartFile.Setting3Label} {selectedChartFile.Setting3}");

					if (!string.IsNullOrEmpty(selectedChartFile.Setting4Label?.Text))
						chartSelection.Append($" | {selectedChartFile.Setting4Label} {selectedChartFile.Setting4}");

					chartSelection.Append("\n");
				}
			}

			var reportParams = new PrintReportDataContext
			{
				Header = chartSelection.ToString().Trim('\n')
			};

			// Prints the bitmap from the handler together with the header built above.
			new PrintOut(printingContainer.SelectedChartBitmap, dataContext: reportParams).Print();
		}

		/// <summary>
		/// Shows a multi-file open dialog for the Bin extension, starting in the personal folder;
		/// cancelling leaves everything unchanged.
		/// </summary>
		private void ShowOpenDlg()
		{
			var filenames = new List<string>();

			if (!OpenFileDialogEx.ShowDialog(
				filenames,
				new FileDialogSettings(
					Environment.SpecialFolder.Personal,
					"ChartViewerOpenFiles",
					Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType.Bin)))
				return;
			
			OpenFiles(filenames.ToArray());
		}

		private void ShowSaveDlg()
		{
			var folderPath = Environment.CurrentDirectory;

			if (!FolderBrowserEx.ShowDialog(ref folderPath, Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_CreateSerialNolistScreen_SaveAs_3744, "ChartViewerSaveAs"))
				return;

			foreach (var treeViewItem in _treeViewItemsChartFile)
			{
				var saveFilePath = System.IO.Path.Combine(folderPath, treeViewItem.UiChartFile.SerialNumber);

				if (!System.IO.Directory.Exists(saveFilePath))
					System.IO.Directory.CreateDirectory(saveFilePath);

				// GetFileName yields null only for a null FileName; that case ends the loop with
				// InvalidOperationException.
				saveFilePath = System.IO.Path.Combine(saveFilePath, System.IO.Path.GetFileName(treeViewItem.UiChartFile.FileName) ?? throw new InvalidOperationException());
				System.IO.File.Copy(treeViewItem.UiChartFile.FileName, saveFilePath, true);
			}
		}

		/// <summary>
		/// Adds the new charts to existing tree view
		/// </summary>
		private void AddTreeViewItems(List<UiChartFile> newUiChartFiles)
		{
			// Works on a copy of the current device nodes so the bound collection is replaced only
			// once, by ClearAndAddRange at the end.
			var oldTreeViewItem = new List<TreeViewItemDevice>(TreeViewItems);

			foreach (var chartFile in newUiChartFiles)
			{
				// Device nodes are matched by serial number; a new one is created and subscribed
				// when none exists.
				var treeViewItemDevice = oldTreeViewItem.FirstOrDefault(x => x.SerialNumber == chartFile.SerialNumber);
				if (treeViewItemDevice == null)
				{
					treeViewItemDevice = new TreeViewItemDevice(chartFile.SerialNumber);
					treeViewItemDevice.SelectionChanged += TreeViewItem_SelectionChanged;
					oldTreeViewItem.Add(treeViewItemDevice);
				}

				TreeViewItemChartType treeViewItemSubType = null;
				// For files with subtypes, an intermediate chart-type node is found among the
				// device's children by FileType, skipping leaf nodes, or created when missing.
				if (chartFile.HasSubTypes)
				{
					foreach (var treeViewItemBase in treeViewItemDevice.Children)
					{
						if (treeViewItemBase is TreeViewItemChartFile)
							continue;

						if (treeViewItemBase is TreeViewItemChartType chartTypeTreeViewItem &&
							chartTypeTreeViewItem.ChartFileType == chartFile.FileType)
						{
							treeViewItemSubType = chartTypeTreeViewItem;
							break;
						}
					}

					if (treeViewItemSubType == null)
					{
						treeViewItemSubType = new TreeViewItemChartType(chartFile.FileType, chartFile.FileTypeLabel);
						treeViewItemSubType.SelectionChanged += TreeViewItem_SelectionChanged;
						treeViewItemDevice.Children.Add(treeViewItemSubType);
					}
				}

				var chartFileTreeViewItem = new TreeViewItemChartFile(chartFile);
				chartFileTreeViewItem.SelectionChanged += TreeViewItem_SelectionChanged;
				// A leaf goes under its chart-type node when the file has subtypes, otherwise
				// directly under the device node.
				if(chartFile.HasSubTypes)
					treeViewItemSubType.Children.Add(chartFileTreeViewItem);
				else
					treeViewItemDevice.Children.Add(chartFileTreeViewItem);

				_treeViewItemsChartFile.Add(chartFileTreeViewItem);
			}

			TreeViewItems.ClearAndAddRange(oldTreeViewItem);

			AllChartFiles = newUiChartFiles;
		}
		#endregion

		/// <summary>
		/// Shared by device, chart-type and leaf nodes. Details are replaced only when a node
		/// becomes selected; deselection leaves the previous details in place.
		/// </summary>
		private void TreeViewItem_SelectionChanged(object sender, EventArgs e)
		{
			if (!(sender is TreeViewItemDetailsBase treeViewItemDetailsBase))
				return;

			if (treeViewItemDetailsBase.IsSelected)
				SelectedTreeViewItemDetails.ClearAndAddRange(treeViewItemDetailsBase.Details);
		}
	}
}
