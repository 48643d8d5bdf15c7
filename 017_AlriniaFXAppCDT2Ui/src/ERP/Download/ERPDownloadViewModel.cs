/*
 * Backs a dialog that looks up an order by serial or order number on a selectable ERP server,
 * lists its articles, order positions, characteristics and lifecycle events, and turns the user's
 * pick into a user dataset before closing with OK. A search fills OrderPositions and ArticleTrees.
 * Setting SelectedArticle then loads that article's data, and setting one of the selection
 * properties maps the chosen values into SelectedUserDataset or
 * SelectedLifeCycleEventForMeasureValues. ValueTypeToDownload decides which lists are shown, which
 * data is read and what selecting does. A separate batch path reads numbers from a spreadsheet and
 * writes one XML dataset per lifecycle event into a folder, reporting progress and honouring
 * cancellation through the busy layer.
 */
using DynamicData;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Input;
using System.Windows;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.ERP.Common.Logic;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.ERP.Common.Logic.Results;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.ERP.Helper;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Download
{
    /// <summary>
    /// Serves as the view model for both the interactive lookup and the batch download; overlapping
    /// background loads share one busy layer through a counter.
    /// </summary>
    public class ERPDownloadViewModel : BaseWindowViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Fixed subfolder under the user's configuration documents path; each batch run creates a
        /// further time-named folder inside it.
        /// </summary>
        private const string BATCH_DOWNLOAD_FOLDER_NAME = "Batch Download From Server";

        private string _serialOrOrderNumber;
        private int _lifecycleEventsCount;
        private bool _orderPositionsNotValid;
        /// <summary>
        /// Number of SetBusyOn calls not yet matched by SetBusyOff; IsBusy is cleared only when it
        /// drops back to zero.
        /// </summary>
        private int _busyCounter;
        /// <summary>
        /// Source for the batch download's cancellation token; it is replaced for each batch run
        /// and cancelled by CancelButtonCommand.
        /// </summary>
        private CancellationTokenSource _cts;
        private RelayCommand _cancelButtonCommand;
        private bool _showCancelButton;
        private bool _isIndeterminate;
        private bool _hideProgress;
        private double _progress;
        private bool _showOrderPositions;
        private bool _showArticelCharacteristics;
        private bool _showLifecycleEvents;
        private ERPOrderPosition _selectedOrderPosition;
        private ERPArticleTree _selectedArticle;
        private ERPLifecycleEvent _selectedLifecycleEvent;
        private ERPCharacteristicArticle _selectedCharacteristicArticle;
        private ERPOrderPosition _selectedOrderPositionCharacteristic;
        private RelayCommand _startSearchCmd;
        private RelayCommand<ERPLifecycleEvent> _showConfigParamsLifecycle;
        private RelayCommand<ERPCharacteristicArticle> _showCharacteristicsArticle;
        private RelayCommand _showCharacteristicsOrderPosition;
        private RelayCommand _batchDownloadCmd;
        private string _selectedServer;

        /// <summary>
        /// Gets a value indicating whether the numberInsertion textbox is Visibility or not
        /// </summary>
        public bool NumberInsertionEnabled => true;

// Always show, since we have the tab header as fallback

        /// <summary>
        /// Gets or sets the selection info text.
        /// </summary>
        public string SelectionInfo { get; private set; }

        /// <summary>
        /// Fixed at construction; decides which panels are visible, which ERP data is read and what
        /// selecting an item produces.
        /// </summary>
        public ERPValueType ValueTypeToDownload { get; }
        /// <summary>
        /// Set only through the constructor argument, which defaults to false.
        /// </summary>
        public bool ShowBatchButton { get; }

        public ObservableCollection<ERPArticleTree> ArticleTrees { get; } = new ObservableCollection<ERPArticleTree>();
        public ObservableCollection<ERPCharacteristicArticle> CharacteristicArticles { get; } = new ObservableCollection<ERPCharacteristicArticle>();
        public ObservableCollection<ERPOrderPosition> OrderPositions { get; } = new ObservableCollection<ERPOrderPosition>();
        /// <summary>
        /// Mirrors SelectedOrderPosition as a collection holding either that one position or
        /// nothing.
        /// </summary>
        public ObservableCollection<ERPOrderPosition> OrderPositionsRelevant { get; } = new ObservableCollection<ERPOrderPosition>();
        public ObservableCollection<ERPLifecycleEvent> LifecycleEvents { get; } = new ObservableCollection<ERPLifecycleEvent>();

        /// <summary>
        /// Result read by the caller after the dialog closes with OK; it stays unset for
        /// measure-value downloads.
        /// </summary>
        public FileDatasetRenlanix SelectedUserDataset { get; private set; }
        /// <summary>
        /// Set only for measure-value downloads, after the event's measure values have been read.
        /// </summary>
        public ERPLifecycleEvent SelectedLifeCycleEventForMeasureValues { get; private set; }

        /// <summary>
        /// Servers offered for the lookup; ReadOrderAndArticles applies the selected one to the V1
        /// provider.
        /// </summary>
        public List<string> Servers { get; }

        /// <summary>
        /// Gets or sets the selected server.
        /// </summary>
        public string SelectedServer
        {
            get => _selectedServer;
            set => Set(ref _selectedServer, value);
        }

        /// <summary>
        /// Gets the cancel button title.
        /// </summary>
        public string CancelButtonTitle => SoftwareTexts.T_Cancel;

        /// <summary>
        /// Gets or sets a value indicating whether to show the cancel button.
        /// </summary>
        public bool ShowCancelButton
        {
            get => _showCancelButton;
            set => Set(ref _showCancelButton, value);
        }

        /// <summary>
        /// Gets or sets the busy layer is idle.
        /// </summary>
        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set => Set(ref _isIndeterminate, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the progress bar takes up space in the busy layer.
        /// </summary>
        public bool HideProgress
        {
            get => _hideProgress;
            set => Set(ref _hideProgress, value);
        }

        /// <summary>
        /// Gets or sets the progress of the progress bar in the busy layer.
        /// </summary>
        public double Progress
        {
            get => _progress;
            set => Set(ref _progress, value);
        }

        public bool ShowOrderPositions
        {
            get => _showOrderPositions;
            set => Set(ref _showOrderPositions, value);
        }

        public bool ShowArticelCharacteristics
        {
            get => _showArticelCharacteristics;
            set => Set(ref _showArticelCharacteristics, value);
        }

        public bool ShowLifecycleEvents
        {
            get => _showLifecycleEvents;
            set => Set(ref _showLifecycleEvents, value);
        }

        public string SerialOrOrderNumber
        {
            // Only the getter trims, so the backing field can still hold surrounding spaces until
            // StartSearch writes the trimmed value back.
            get => _serialOrOrderNumber?.Trim();
            set => Set(ref _serialOrOrderNumber, value);
        }

        public int LifecycleEventsCount
        {
            get => _lifecycleEventsCount;
            set => Set(ref _lifecycleEventsCount, value);
        }

        public bool OrderPositionsNotValid
        {
            get => _orderPositionsNotValid;
            set => Set(ref _orderPositionsNotValid, value);
        }

        public ERPOrderPosition SelectedOrderPosition
        {
            get => _selectedOrderPosition;
            set
            {
                // Set returns true only when the value actually changed, so the relevant-positions
                // list is rebuilt only on a real change; null leaves it empty.
                if (Set(ref _selectedOrderPosition, value))
                {
                    OrderPositionsRelevant.Clear();

                    if (value != null)
                    {
                        OrderPositionsRelevant.Add(value);
                    }
                }
            }
        }

        public ERPArticleTree SelectedArticle
        {
            get => _selectedArticle;
            set
            {
                // A changed article starts LoadArticleData, which clears and refills the
                // characteristic and lifecycle lists; null only clears them.
                if (Set(ref _selectedArticle, value))
                {
                    LoadArticleData(value);
                }
            }
        }

        public ERPLifecycleEvent SelectedLifecycleEvent
        {
            get => _selectedLifecycleEvent;
            set
            {
                // Picking a lifecycle event is the final choice: it reads the event's values and
                // closes the window.
                if (Set(ref _selectedLifecycleEvent, value))
                {
                    SelectLifecycleEventAndClose(value);
                }
            }
        }

        public ERPCharacteristicArticle SelectedCharacteristicArticle
        {
            get => _selectedCharacteristicArticle;
            set
            {
                if (Set(ref _selectedCharacteristicArticle, value))
                {
                    SelectCharacteristicArticle(value);
                }
            }
        }

        public ERPOrderPosition SelectedOrderPositionCharacteristic
        {
            get => _selectedOrderPositionCharacteristic;
            set
            {
                if (Set(ref _selectedOrderPositionCharacteristic, value))
                {
                    SelectOrderPositionCharacteristic(value);
                }
            }
        }

        /// <summary>
        /// Cancels only the token handed to the batch download; the interactive lookups do not
        /// observe it.
        /// </summary>
        public ICommand CancelButtonCommand =>
            _cancelButtonCommand ?? (_cancelButtonCommand = _cancelButtonCommand = new RelayCommand(
                () =>
                {
                    _cts?.Cancel();
                }));

        public RelayCommand StartSearchCmd =>
            _startSearchCmd ??
            (_startSearchCmd = _startSearchCmd = new RelayCommand(
                StartSearch));

        /// <summary>
        /// Each of these commands opens a modal values window for one item without changing the
        /// current selection.
        /// </summary>
        public RelayCommand<ERPLifecycleEvent> ShowConfigParamsLifecycleCmd =>
            _showConfigParamsLifecycle ?? (_showConfigParamsLifecycle = _showConfigParamsLifecycle = new RelayCommand<ERPLifecycleEvent>(
                                               lifecycleEvent =>
                                               {
                                                   WindowHelper.ShowWindowModal(View, new ERPValuesWindow(), new ERPValuesViewModel(lifecycleEvent, ValueTypeToDownload));
                                               }));

        public RelayCommand<ERPCharacteristicArticle> ShowCharacteristicsArticleCmd =>
            _showCharacteristicsArticle ?? (_showCharacteristicsArticle = _showCharacteristicsArticle = new RelayCommand<ERPCharacteristicArticle>(
                                                charArticle =>
                                                {
                                                    WindowHelper.ShowWindowModal(View, new ERPValuesWindow(), new ERPValuesViewModel(charArticle));
                                                }));

        public RelayCommand ShowCharacteristicsOrderPositionCmd =>
            _showCharacteristicsOrderPosition ?? (_showCharacteristicsOrderPosition = _showCharacteristicsOrderPosition = new RelayCommand(
                                                        () =>
                                                        {
                                                            WindowHelper.ShowWindowModal(View, new ERPValuesWindow(), new ERPValuesViewModel(SelectedOrderPosition));
                                                        }));

        public RelayCommand BatchDownloadCmd =>
            _batchDownloadCmd ?? (_batchDownloadCmd = _batchDownloadCmd = new RelayCommand(
                                                                  BatchDownload));

        /// <summary>
        /// Only a non-blank number is stored, so a null or whitespace argument leaves the search
        /// box empty.
        /// </summary>
        public ERPDownloadViewModel(
            ERPValueType valueTypeToDownload,
            string serialOrOrderNumber = null,
            bool showBatchButton = false)
        {
            ValueTypeToDownload = valueTypeToDownload;
            ShowBatchButton = showBatchButton;

            if (!string.IsNullOrWhiteSpace(serialOrOrderNumber))
            {
                SerialOrOrderNumber = serialOrOrderNumber;
            }

            // Order positions are shown only for types other than measure values and current-only
            // characteristics, and for config parameters only in expert mode.
            ShowOrderPositions = valueTypeToDownload != ERPValueType.MeasureValues
                                 && valueTypeToDownload != ERPValueType.OnlyCurrentProductCharacteristics
                                 && (ViewModelLocator.Instance.Settings.UserSettings.ExpertMode || (valueTypeToDownload != ERPValueType.ConfigParameter));
            ShowArticelCharacteristics = valueTypeToDownload != ERPValueType.MeasureValues;
            ShowLifecycleEvents = valueTypeToDownload != ERPValueType.OnlyCurrentProductCharacteristics;

            // The first entry is preselected below, so the list order sets the default server.
            Servers =
                new List<string>
                {
                    "iprod",
                    "sub10",
                    "itest",
                    "dev"
                };
            // Setting the server here means ReadOrderAndArticles never runs without a server name.
            SelectedServer = Servers.First();
        }

        /// <summary>
        /// Starts a search from the entered number: it resets the previous result, reads the order,
        /// and fills order positions and articles. As an async void handler, it lets errors from
        /// the read surface on the UI thread instead of to a caller.
        /// </summary>
        private async void StartSearch()
        {
            SelectedArticle = null;
            SelectedOrderPosition = null;
            OrderPositionsNotValid = false;

            ArticleTrees.Clear();
            OrderPositions.Clear();

            // Writes the trimmed text back so the field and the later serial-number comparisons
            // both use the trimmed value.
            SerialOrOrderNumber = SerialOrOrderNumber?.Trim();

            BusyMessage = string.Empty;
            IsBusy = true;
            IsIndeterminate = true;
            ShowCancelButton = false;
            // The busy layer is switched directly here rather than through the counter, and only
            // while the order is read; article loading sets its own busy state.
            ERPResultArticles articlesResult = await ReadOrderAndArticles(SerialOrOrderNumber);
            IsBusy = false;

            // A false result stops the search with the lists left empty.
            if (!ERPResultHelper.CheckAndShowError(articlesResult, View))
            {
                return;
            }

            // Only configurable positions are listed, sorted by their numeric position number, so
            // position 2 comes before position 10.
            OrderPositions.AddRange(articlesResult.Order.GetConfigurablePositions().OrderBy(x => x.PositionNumberAsInt));
            LoadArticles(articlesResult.Order);

            if (OrderPositions.Any())
            {
                // Prefers the position of the article whose serial number equals the entered text.
                // An order number matches no serial number, so the first position is chosen
                // instead.
                SelectedOrderPosition = OrderPositions.FirstOrDefault(y => y == articlesResult.Order.AllArticles.FirstOrDefault(x => x.SerialNumber == SerialOrOrderNumber)?.OrderPosition) ?? OrderPositions.First();
            }
            else
            {
                // Flags that the order has no configurable positions to choose from.
                OrderPositionsNotValid = true;
            }
        }

        /// <summary>
        /// Creates a new service per call. Only a provider with version V1 gets the selected server
        /// name; if none exists, the read goes ahead with the providers as they are.
        /// </summary>
        private async Task<ERPResultArticles> ReadOrderAndArticles(string serialOrOrderNumber)
        {
            ERPService service = new ERPService();

            service.ERPProviders.FirstOrDefault(x => x.Version == ERPWebServiceVersion.V1)?.SetServerName(SelectedServer);

            ERPResultArticles articlesResult = await service.ReadOrderAndArticlesAsync(serialOrOrderNumber);

            return articlesResult;
        }

        /// <summary>
        /// Builds SelectedUserDataset from the given characteristic or parameter values and the
        /// current article and position.
        /// </summary>
        private void SetSelectedUserDataSet(IReadOnlyList<ERPConfigParamValue> configParamValues, string firmwareVersion)
        {
            // Measure-value downloads return a lifecycle event instead of a dataset, so no mapping
            // is done for them.
            if (ValueTypeToDownload != ERPValueType.MeasureValues)
            {
                // A missing position maps to ProductType.Unknown, and missing serial or order
                // numbers are passed on as null.
                SelectedUserDataset = ERPDataToUserDatasetMapper.GetUserDataset(configParamValues, SelectedArticle?.SerialNumber, SelectedOrderPosition?.OrderNumber, SelectedOrderPosition?.ProductType ?? ProductType.Unknown, firmwareVersion);
            }
        }

        /// <summary>
        /// Reads what the chosen lifecycle event holds for the current value type, stores the
        /// result and closes with OK. For a type that is neither config parameters nor measure
        /// values, it closes without reading anything.
        /// </summary>
        private void SelectLifecycleEventAndClose(ERPLifecycleEvent lifecycleEvent)
        {
            if (lifecycleEvent == null) return;

            // GUI Blocken
            SetBusyOn();

            // Dispatcher.Invoke returns once the async lambda reaches its first pending await; the
            // reads and the close finish later on the UI thread.
            Application.Current.Dispatcher.Invoke(async () =>
            {
                if (ValueTypeToDownload == ERPValueType.ConfigParameter)
                {
                    await lifecycleEvent.ReadConfigParamValues();
                    SetBusyOff();

                    // An event without parameter values shows an error and returns before closing,
                    // so the user can pick another event.
                    if (!lifecycleEvent.ConfigParamValues.Any())
                    {
                        MessageBoxEx.Show(View,
                            SoftwareTexts.T_ERPDownloadViewModel_TheDatasetCouldntBeLoaded,
                            SoftwareTexts.T_Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);

                        return;
                    }

                    SetSelectedUserDataSet(lifecycleEvent.ConfigParamValues, lifecycleEvent.FirmwareVersion);
                    SelectionInfo = $"{SoftwareTexts.T_Ribbon_Dataset} - {lifecycleEvent.ActionType}";
                }

                // The event itself becomes the result, with its measure values already loaded for
                // the caller.
                if (ValueTypeToDownload == ERPValueType.MeasureValues)
                {
                    await lifecycleEvent.ReadMeasureValues();
                    SelectedLifeCycleEventForMeasureValues = lifecycleEvent;
                }

                // In the config-parameter path this is a second release; SetBusyOff resets the
                // counter to zero, so the extra call does not leave it negative.
                SetBusyOff();

                // close window and return OK
                Application.Current.Dispatcher.Invoke(CloseOK);
            });
        }

        /// <summary>
        /// Maps one characteristic article into the user dataset and closes with OK. Current
        /// selects the current characteristics; otherwise the delivery characteristics are used.
        /// </summary>
        private async void SelectCharacteristicArticle(ERPCharacteristicArticle characteristicArticle)
        {
            if (characteristicArticle != null)
            {
                // The firmware version is read for the same current-or-delivery state as the
                // characteristics chosen on the next line.
                string firmwareVersion = await characteristicArticle.Article.ReadFirmwareVersion(characteristicArticle.Current);
                SetSelectedUserDataSet(characteristicArticle.Current ? characteristicArticle.Article.ArticleCharacteristicsCurrentTransformed : characteristicArticle.Article.ArticleCharacteristicsDeliveryTransformed, firmwareVersion);
                SelectionInfo = $"{SoftwareTexts.T_ERPDownload_ProductCharacteristicsArticle} - {characteristicArticle.Name}";
                // close window and return OK
                Application.Current.Dispatcher.Invoke(CloseOK);
            }
        }

        /// <summary>
        /// Loads an order position's characteristics on a pool thread, maps them into the user
        /// dataset and closes; only the close is marshalled back to the UI thread.
        /// </summary>
        private void SelectOrderPositionCharacteristic(ERPOrderPosition value)
        {
            if (value == null) return;

            SetBusyOn();

            Task.Run(async () =>
            {
                // Wenn die Reihenfolgeposition ausgewählt wird, müssen die Charakteristiken der Order geladen werden
                await value.ReadCharacteristicsTransformedAsync();

                // Runs after the characteristics read, so the mapping below sees
                // OrderCharacteristicsTransformed already filled.
                string firmwareVersion = await value.ReadFirmwareVersion();
                SetBusyOff();
                SetSelectedUserDataSet(value.OrderCharacteristicsTransformed, firmwareVersion);
                SelectionInfo = $"{SoftwareTexts.T_ERPDownload_ProductCharacteristicsOrderPosition} - {value.ArticleName}";
                // close window and return OK
                Application.Current.Dispatcher.Invoke(CloseOK);
            });
        }

        /// <summary>
        /// Fills ArticleTrees for the order according to the value type and preselects one, which
        /// in turn triggers LoadArticleData. The call returns before the asynchronous read
        /// completes.
        /// </summary>
        private void LoadArticles(ERPOrder order)
        {
            ArticleTrees.Clear();

            if (order == null)
                return;

            // Runs on the UI thread so the collection and selection changes below happen there;
            // the await lets the UI stay responsive while articles load.
            Application.Current.Dispatcher.Invoke(async () =>
            {
                // GUI Blocken
                SetBusyOn();

                try
                {
                    List<ERPArticleTree> articles;

                    // Config parameters and current characteristics both need configurable
                    // articles, while measure values need articles that have valid measure values.
                    switch (ValueTypeToDownload)
                    {
                        case ERPValueType.ConfigParameter:
                        case ERPValueType.OnlyCurrentProductCharacteristics:
                            articles = await order.GetArticlesConfigurableAsync();
                            break;
                        case ERPValueType.MeasureValues:
                            articles = await order.GetArticlesWithValidMeasureValuesAsync();
                            break;
                        // Any other value type loads no articles; the finally block still releases
                        // the busy state.
                        default:
                            return;
                    }

                    // Articles are sorted by the numeric position number of their parent's order
                    // position.
                    ArticleTrees.AddRange(articles.OrderBy(x => x.Parent.OrderPosition.PositionNumberAsInt));
                    // Prefers the tree that contains the entered serial number and otherwise takes
                    // the first. Setting the property starts loading that article's data.
                    SelectedArticle = ArticleTrees.FirstOrDefault(x => x.ContainsSerialNumber(SerialOrOrderNumber))
                                      ?? ArticleTrees.FirstOrDefault();
                }
                finally
                {
                    SetBusyOff();
                }
            });
        }

        /// <summary>
        /// Clears the article panels and refills them for the chosen article. Config parameters
        /// load current characteristics, delivery characteristics in expert mode, then lifecycle
        /// events. Measure values load lifecycle events only, and current-only characteristics load
        /// the current characteristics only.
        /// </summary>
        private void LoadArticleData(ERPArticleTree article)
        {
            CharacteristicArticles.Clear();
            LifecycleEvents.Clear();
            LifecycleEventsCount = 0;

            // A cleared selection leaves the panels empty and the count at zero.
            if (article == null)
                return;

            if (ValueTypeToDownload == ERPValueType.ConfigParameter)
            {
                SetBusyOn();

                //Blocke GUI bis Ende
                Application.Current.Dispatcher.Invoke(async () =>
                {
                    // The reads are awaited one after another, so current characteristics always
                    // come before delivery ones in CharacteristicArticles.
                    await ReadCharacteristicsCurrent();

                    if (ViewModelLocator.Instance.Settings.UserSettings.ExpertMode)
                    {
                        await ReadCharacteristicsDelivery();
                    }

                    await ReadLifecycleEvents(ValueTypeToDownload);
                    SetBusyOff();
                });
            }

            if (ValueTypeToDownload == ERPValueType.MeasureValues)
            {
                SetBusyOn();

                Application.Current.Dispatcher.Invoke(async () =>
                {
                    await ReadLifecycleEvents(ValueTypeToDownload);
                    SetBusyOff();
                });
            }

            if (ValueTypeToDownload == ERPValueType.OnlyCurrentProductCharacteristics)
            {
                SetBusyOn();

                Application.Current.Dispatcher.Invoke(async () =>
                {
                    await ReadCharacteristicsCurrent();
                    SetBusyOff();
                });
            }

            //Aktuelle Charakteristiken
            async Task ReadCharacteristicsCurrent()
            {
                // Entries are flagged as current (true), which SelectCharacteristicArticle later
                // uses to choose the current characteristics and firmware version.
                List<ERPArticle> charateristicsCurrent =
                    await article.ReadAndGetTransformedCurrent(true);

                if (charateristicsCurrent.Any())
                {
                    CharacteristicArticles.AddRange(
                        charateristicsCurrent.Select(
                            x => new ERPCharacteristicArticle(x, true)));
                }
            }

            // Sollcharakteristiken
            async Task ReadCharacteristicsDelivery()
            {
                List<ERPArticle> charateristicsDelivery =
                    await article.ReadAndGetTransformedDelivery(true);

                if (charateristicsDelivery.Any())
                {
                    CharacteristicArticles.AddRange(
                        charateristicsDelivery.Select(
                            x => new ERPCharacteristicArticle(x, false)));
                }
            }

            // Shared by the config-parameter and measure-value paths; the value type is passed
            // through so the read returns events for that kind of data.
            async Task ReadLifecycleEvents(ERPValueType valueTypeToDownload)
            {
                List<ERPLifecycleEvent> lifecycleEvents =
                    await article.ReadAndGetAllLifeCycleEvents(valueTypeToDownload);

                // Outside expert mode only production events are kept; expert mode keeps every
                // action type.
                lifecycleEvents = lifecycleEvents
                                 .Where(x => ViewModelLocator.Instance.Settings.UserSettings.ExpertMode ||
                                             x.ActionType == ERPActionType.Production)
                                 .ToList();

                LifecycleEvents.AddRange(lifecycleEvents);
                // Set after adding, so the displayed count matches the filtered list rather than
                // everything that was read.
                LifecycleEventsCount = LifecycleEvents.Count;
            }
        }

        /// <summary>
        /// Asks for a spreadsheet and reads the trimmed, non-blank first-column values as serial or
        /// order numbers. It then runs the batch download with a cancellable, progress-reporting
        /// busy layer. Nothing happens if the dialog is dismissed.
        /// </summary>
        private async void BatchDownload()
        {
            string fullFileName = string.Empty;

            if (OpenFileDialogEx.ShowDialog(ref fullFileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "ERPDownloadBatchDownload", FileExtensionType.Xml, null, true)))
            {
                DataTable tempData = null;
                List<string> serialOrOrderNumbers = null;
                string readFileErrorMessage = string.Empty;

                try
                {
                    tempData = ExcelHelperNPOI.ReadExcel(fullFileName);
                    // Only column 0 is used; rows whose first cell is blank after trimming are
                    // dropped, so an all-blank sheet gives an empty list rather than an error.
                    serialOrOrderNumbers =
                        tempData.Rows.Cast<DataRow>().Select(x => x[0].ToString().Trim())
                                .Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
                }
                catch (Exception ex)
                {
                    readFileErrorMessage = ex.Message;
                }

                // Either value stays null only if reading threw, and the exception message is then
                // appended to the error text.
                if (tempData == null || serialOrOrderNumbers == null)
                {
                    MessageBoxEx.Show(View,
                        $"{SoftwareTexts.T_FileCouldNotBeLoaded}{Environment.NewLine}{Environment.NewLine}{readFileErrorMessage}",
                        SoftwareTexts.T_Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);

                    return;
                }

                // Each run gets its own timestamp-named folder, so earlier batch results are not
                // overwritten.
                string folderPath = Path.Combine(SpecialFolders.UserDocumentsPathConfigurations, BATCH_DOWNLOAD_FOLDER_NAME, DateTime.Now.ToDirectoryString());

                // The previous run's source is disposed before a fresh one is created, so a past
                // cancellation does not carry into the new run.
                _cts?.Dispose();
                _cts = new CancellationTokenSource();

                var busyMessage = SoftwareTexts.T_KPIAnalysis_FilesAreRead + ". " + SoftwareTexts.T_Global_PleaseWait_3505;
                BusyMessage = busyMessage;
                IsIndeterminate = true;
                // The busy layer starts indeterminate with a cancel button; the progress callback
                // switches it to a determinate bar once the first file is reported.
                ShowCancelButton = true;
                IsBusy = true;

                // The callback keeps the fixed busy text and adds the current file name below it,
                // together with the overall percentage.
                await DownloadMultipleDatasets(serialOrOrderNumbers, folderPath, (msg, progress) =>
                                               {
                                                   IsIndeterminate = false;
                                                   BusyMessage = busyMessage + Environment.NewLine + Environment.NewLine + msg;
                                                   Progress = progress;
                                               }, _cts.Token);

                IsBusy = false;
            }
        }

        /// <summary>
        /// Downloads every config-parameter lifecycle event of every configurable article for each
        /// number and saves each one as an XML dataset in folderPath. Unlike the interactive path,
        /// no expert-mode filter is applied here. Cancellation returns at the next check and skips
        /// opening the folder.
        /// </summary>
        private async Task DownloadMultipleDatasets(List<string> serialOrOrderNumbers, string folderPath, Action<string, double> fileInfo = null, CancellationToken ct = default)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            List<ERPArticleTree> articleTrees = new List<ERPArticleTree>();

            int totalList = serialOrOrderNumbers.Count;
            double progress = 0;

            // Numbers whose lookup does not return OK are skipped without a message and add
            // nothing to the progress.
            foreach (string serialOrOrderNumber in serialOrOrderNumbers)
            {
                if (ct.IsCancellationRequested)
                {
                    return;
                }

                ERPResultArticles articlesResult = await ReadOrderAndArticles(serialOrOrderNumber);

                if (articlesResult.Error == ERPError.OK)
                {
                    // The list is reused across orders and cleared first, so only the current
                    // order's articles are processed.
                    articleTrees.Clear();
                    articleTrees.AddRange(await articlesResult.Order.GetArticlesConfigurableAsync());

                    // Each article adds an equal share of 100 before its events are saved. For
                    // example, with 4 numbers and 2 articles in an order, each article adds 100 /
                    // 4 / 2 = 12.5.
                    foreach (ERPArticleTree erpArticleTree in articleTrees)
                    {
                        if (ct.IsCancellationRequested)
                        {
                            return;
                        }

                        //Read all live cycle events
                        List<ERPLifecycleEvent> lifeCycleEvents =
                            await erpArticleTree.ReadAndGetAllLifeCycleEvents(ERPValueType.ConfigParameter);

                        //Download all dataset and save them with filename

                        progress += 100.0 / totalList / articleTrees.Count;

                        foreach (ERPLifecycleEvent lifecycleEvent in lifeCycleEvents)
                        {
                            if (ct.IsCancellationRequested)
                            {
                                return;
                            }

                            // The name combines product type, order number, serial number and
                            // action type, so events that differ in action type go to separate
                            // files.
                            string fileName = $"{lifecycleEvent.Article.ProductType}_{lifecycleEvent.Article.OrderNumber}_{lifecycleEvent.Article.SerialNumber}" + $"_{lifecycleEvent.ActionType}{FileExtensions.GetDotExtension(FileExtensionType.Xml)}";
                            // Characters that are invalid in file names and spaces both become
                            // underscores; two events with the same name parts write to the same
                            // path.
                            fileName = DirectoryHelper.ReplaceInvalidChars(fileName, "_").Replace(" ", "_");

                            // Reported before the values are read, so the busy text shows the file
                            // currently being fetched.
                            fileInfo?.Invoke(fileName, progress);

                            await lifecycleEvent.ReadConfigParamValues();
                            FileDatasetRenlanix userDataset = ERPDataToUserDatasetMapper.GetUserDataset(lifecycleEvent.ConfigParamValues,
                                                                                     lifecycleEvent.Article.SerialNumber, lifecycleEvent.Article.OrderNumber, lifecycleEvent.Article.ProductType, lifecycleEvent.FirmwareVersion);

                            // Checked again after the slow read so a cancellation stops before
                            // another file is written.
                            if (ct.IsCancellationRequested)
                            {
                                return;
                            }

                            // A file that fails to serialize is skipped and the batch continues
                            // with the next event.
                            try
                            {
                                XmlHelper.SerializeObject(userDataset, Path.Combine(folderPath, fileName));
                            }
                            catch (Exception)
                            {
                                // Ignored
                            }
                        }
                    }
                }
            }

            // Opens the result folder through the shell once all numbers are processed, even if no
            // file was written.
            Process.Start(new ProcessStartInfo(folderPath) { UseShellExecute = true });
        }

        /// <summary>
        /// Pairs with SetBusyOff; each asynchronous load calls it once so overlapping loads keep
        /// the busy layer shown.
        /// </summary>
        private void SetBusyOn()
        {
            IsBusy = true;
            _busyCounter++;
        }

        /// <summary>
        /// Releases one busy hold. For example, with two loads running the counter is 2; the first
        /// release leaves 1 and keeps the layer, and the second hides it.
        /// </summary>
        private void SetBusyOff()
        {
            _busyCounter--;
            // Another load still holds the busy state, so the layer stays visible.
            if (_busyCounter > 0)
            {
                return;
            }

            IsBusy = false;
            _busyCounter = 0;
        }
    }
}
