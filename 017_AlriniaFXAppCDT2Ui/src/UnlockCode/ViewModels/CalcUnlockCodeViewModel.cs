/*
 * Computes unlock codes for a list of serial or order numbers and collects them in a table that
 * can be copied to the clipboard or opened in a new mail. The selected product variant decides
 * which unlock types are offered. For Renlanix variants, a data definition service is loaded once
 * per variant and cached, and its enabling-function menu fills the function list. The selected
 * unlock type picks one of several line editors, and CalcUnlockCode asks UnlockCodeService for one
 * code per editor line, sends a statistics event for each, and puts the results at the top of
 * UnlockCodes. OnViewLoaded sets the first product, and that selection is what loads the unlock
 * types and the editor.
 */
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Models;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;

public class CalcUnlockCodeViewModel : BaseWindowViewModel
{
    /// <summary>
    /// Splits each line of the editors without a list or number field into tokens, with empty
    /// tokens dropped. For example "4711 = 12" and "4711;12" both give two tokens, while "1.2.3"
    /// gives three because '.' is also a separator.
    /// </summary>
    public static readonly char[] Separators = ['\t', ' ', ',', ';', '|', ':', '.', '-', '/', '\\', '='];

    /// <summary>
    /// Static, so every instance shares these items as the user level editor's list. The string
    /// value of the chosen item is passed to the service as the function argument.
    /// </summary>
    public static readonly ObservableCollection<TranslatableValueDisplayItem<string>> UserLevelItems =
    [
        new TranslatableValueDisplayItem<string, EUserLevelUnlockCode>(
            "0004", new TranslatableString(nameof (SoftwareTexts.T_Users_Service)), EUserLevelUnlockCode.Service),
        (TranslatableValueDisplayItem<string>) new TranslatableValueDisplayItem<string, EUserLevelUnlockCode>(
            "0006", new TranslatableString("ALRINIA"), EUserLevelUnlockCode.ALRINIA)
    ];

    /// <summary>
    /// ID of the menu folder whose children list the functions that can be unlocked for Renlanix
    /// variants.
    /// </summary>
    public const string ENABLING_FUNCTION_MENU_ID = "DIS_179";
    /// <summary>
    /// Caches one loaded service per product type and variant, so switching back to a variant does
    /// not load it again. Entries are never removed.
    /// </summary>
    private readonly List<DataDefinitionServiceRenlanix> _deviceInfoServices = [];
    private readonly string _username;
    private readonly ListAndLinesViewModel _functionVmRenlanix;

    /// <summary>
    /// Holds the fixed AC1 function list and is used only when the product is AC1.
    /// </summary>
    [Localizable(false)] private readonly ListAndLinesViewModel _functionVmAc1;

    private readonly NumberAndLinesViewModel _parameterVm;
    private readonly ListAndLinesViewModel _userlevelVm;
    private readonly LinesViewModel _batchVm;
    private readonly LinesViewModel _orderSpecVm;
    private ProductVariant _selectedProductType;
    private UnlockType _selectedUnlockType;
    private LinesViewModel _selectedUnlockTypeViewModel;
    private RelayCommand _calcUnlockCodeCmd;
    private RelayCommand _sendEmailCmd;
    private RelayCommand _copyTableCmd;
    private RelayCommand _clearTableCmd;

    /// <summary>
    /// Copied into UnlockTypes whenever a Renlanix variant is selected.
    /// </summary>
    private List<TranslatableValueDisplayItem<UnlockType>> UnlockTypesRenlanix { get; } = [
        new(UnlockType.Function, new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_Function_920)), null, null, true),
        new(UnlockType.Parameter, new TranslatableString(nameof (SoftwareTexts.T_Explorer_Parameter_178))),
        new(UnlockType.UserLevel, new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_UserLevel_1061))),
        new(UnlockType.ParameterBatch, new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_Batch_1068)))
    ];

    /// <summary>
    /// Only AC1 offers the order-specific password type, which uses the plain order number editor.
    /// </summary>
    private List<TranslatableValueDisplayItem<UnlockType>> UnlockTypesAc1 { get; } = [
        new(UnlockType.Function, new TranslatableString("T_CalcKeyDialog_Function_920"), null, null, true),
        new(UnlockType.OrderSpecificPwd, new TranslatableString("T_CalcKeyDialog_OrderNoSpecificPasswordCALCSERV_1058"))
    ];

    private readonly UnlockCodeService _unlockCodeService;

    public List<ValueDisplayItem<ProductVariant>> ProductVariants { get; }

    public ObservableCollectionEx<TranslatableValueDisplayItem<UnlockType>>
        UnlockTypes { get; } = [];

    /// <summary>
    /// The newest codes sit at index 0, because CalcUnlockCode inserts each result at the front.
    /// </summary>
    public ObservableCollection<CalculatedCode> UnlockCodes { get; } = [];

    public ProductVariant SelectedProductType
    {
        get => _selectedProductType;
        set
        {
            // UpdateUnlockTypes runs synchronously up to its first await inside Invoke. Its task
            // is only wrapped, not awaited, so the setter returns while a Renlanix load may still
            // be running. UpdateUnlockTypes sets IsBusy again itself when it finishes.
            Set(ref _selectedProductType, value);
            IsBusy = true;
            Dispatcher.CurrentDispatcher.Invoke(() =>
                                                {
                                                    var task = Task.FromResult(UpdateUnlockTypes());
                                                    IsBusy = false;
                                                    return task;
                                                });
        }
    }

    public UnlockType SelectedUnlockType
    {
        get => _selectedUnlockType;
        set
        {
            // Setting the same type again does nothing. When the product changes,
            // UpdateUnlockTypes calls UpdateUnlockTypeViewModel directly, so the Function editor
            // still switches between Ac1 and Renlanix.
            if (_selectedUnlockType == value) return;
            _selectedUnlockType = value;
            UpdateUnlockTypeViewModel();
        }
    }

    public LinesViewModel SelectedUnlockTypeViewModel {
        get => _selectedUnlockTypeViewModel;
        set => Set(ref _selectedUnlockTypeViewModel, value);
    }

    /// <summary>
    /// Created on first access. Its CanExecute is re-evaluated when
    /// CommandManager.InvalidateRequerySuggested is called, which happens after loading and after
    /// the unlock types change.
    /// </summary>
    public RelayCommand CalcUnlockCodeCmd => _calcUnlockCodeCmd ?? (_calcUnlockCodeCmd = new RelayCommand(CalcUnlockCode, CalcUnlockCodeCanExecute));

    public RelayCommand SendEmailCmd
    {
        get {
            return _sendEmailCmd ?? (_sendEmailCmd = new RelayCommand(
                        () => {
                            // Mails the whole current table, including rows from earlier
                            // calculations, with localized column headers.
                            CreateAndSendEmail(SoftwareTexts.T_ERPDownloadWindow_SerialOrOrderNo, SoftwareTexts.T_CalcUnlockCodeWindow_FunktionID, SoftwareTexts.T_CalcKeyDialog_EnableCode_915, UnlockCodes);
                        }));
        }
    }

    public RelayCommand CopyTableCmd
    {
        get {
            return _copyTableCmd ?? (_copyTableCmd = new RelayCommand(
                        () => {
                            // Uses the same headers as the mail, but copies the table with
                            // semicolon separators instead of tabs.
                            CopyToClipboard(SoftwareTexts.T_ERPDownloadWindow_SerialOrOrderNo, SoftwareTexts.T_CalcUnlockCodeWindow_FunktionID, SoftwareTexts.T_CalcKeyDialog_EnableCode_915, UnlockCodes);
                        }));
        }
    }

    public RelayCommand ClearTableCmd
    {
        get {
            return _clearTableCmd ?? (_clearTableCmd = new RelayCommand(
                        () => {
                            // The false argument is MvvmLight's keepTargetAlive flag, so the
                            // command holds only a weak reference to this lambda's target.
                            UnlockCodes.Clear();
                        }, false));
        }
    }

    /// <summary>
    /// Each editor is built once and reused across type and product switches, so text typed into an
    /// editor stays when the user switches away and back.
    /// </summary>
    public CalcUnlockCodeViewModel(string username)
    {
        _username = username;

        // Starts without items. FillListWithUnlockFunctions fills it from the data definition of
        // the selected Renlanix variant.
        _functionVmRenlanix = new ListAndLinesViewModel
                             {
                                 LinesHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcUnlockCodeViewModel_SerialNumberS)),
                                 ItemsHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_Function_920)),
                             };

        // Each item's string value, such as "REGTYP", is sent to the service as the function
        // argument for AC1.
        _functionVmAc1 = new ListAndLinesViewModel
                         {
                             LinesHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcUnlockCodeViewModel_SerialNumberS)),
                             ItemsHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_Function_920)),
                             Items = new ObservableCollection<TranslatableValueDisplayItem<string>>
                                     {
                                         new("REGTYP", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_AdaptivePositioner_1079))),
                                         new("V1ACT", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_ProfibusDPV1Services_1080))),
                                         new("PIDTYP", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_PIDController_1081))),
                                         new("PIDENA", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_PIDControllerAsFromSoftwareVers08_1082))),
                                         new("ADDTYP", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_AdditionalBusInputs_1083))),
                                         new("ZPOSDF", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_MultiportValve_1084))),
                                         new("WSRELE", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_EnableSelectorSwitch_1085))),
                                         new("BYPFUN", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_BypassFunction_1086))),
                                         new("ETNRMA", new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_ModifyOrderNumber_1087)))
                                     },
                         };
        // The parameter number typed here is sent as text for every order number line.
        _parameterVm = new NumberAndLinesViewModel
                       {
                           LinesHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcUnlockCodeViewModel_OrderNumberS)),
                           NumberHeader = new TranslatableString(nameof (SoftwareTexts.T_ParameterTable_ParameterID_73))
                       };
        _userlevelVm = new ListAndLinesViewModel
                       {
                           LinesHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcUnlockCodeViewModel_OrderNumberS)),
                           ItemsHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcKeyDialog_UserLevel_1061)),
                           Items = UserLevelItems,
                       };
        // Each line holds an order number and a parameter ID, which CalcUnlockCode splits using
        // Separators.
        _batchVm = new LinesViewModel
                   {
                       LinesHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcUnlockCodeViewModel_OrderNumbersAndParameterIDs)),
                       AllowSeparators = true
                   };
        _orderSpecVm = new LinesViewModel
                       {
                           LinesHeader = new TranslatableString(nameof (SoftwareTexts.T_CalcUnlockCodeViewModel_OrderNumberS)),
                       };

        // The access token getter is passed as a method group, so the service asks for a token
        // each time it needs one rather than getting a fixed value.
        _unlockCodeService = new UnlockCodeService(ViewModelLocator.Instance.UserViewModel.CloudUser.GetAccessTokenAsync);

        // All Renlanix variants come first, with the set depending on release or development
        // builds, and Ac1 comes last. OnViewLoaded selects the first entry.
        ProductVariants = [];
        ProductVariants.AddRange(ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion));
        ProductVariants.Add(
            ProductVariantsFactory.CreateProductVariantAndDisplayItem(ProductType.AC1, null));
    }

    /// <summary>
    /// The list is emptied first, so a variant without the enabling folder ends up with no
    /// functions rather than those of the previously selected variant. Each child must be a
    /// MenuItemDataObject holding a DataObjectRenlanix, or the casts throw. The item value is the
    /// object ID number as text.
    /// </summary>
    public static void FillListWithUnlockFunctions(DataDefinitionServiceRenlanix dataDefinitionService,
                                                   IList<TranslatableValueDisplayItem<string>> functionList)
    {
        functionList.Clear();
        if (dataDefinitionService.MenuRepository.Get(ENABLING_FUNCTION_MENU_ID) is not MenuItemFolder
            enablingFunctions)
            return;
        // The ID number becomes the value sent to the service, and the data object ID becomes the
        // translatable display text.
        enablingFunctions.Children.Cast<MenuItemDataObject>()
                         .ForEach(x => {functionList.Add(
                                      new TranslatableValueDisplayItem<string>(
                                          ((DataObjectRenlanix) x.DataObject).ObjectIdNumber.ToString(),
                                          new TranslatableString(x.DataObject.ID, alternativeTextType:
                                                                 dataDefinitionService.AlternativeTextType)));});
    }

    /// <summary>
    /// Choosing the first variant starts the unlock type loading, and requerying commands refreshes
    /// the Calculate button state.
    /// </summary>
    protected override void OnViewLoaded()
    {
        IsBusy = true;
        // Setting the product triggers the loading of unlock types, which also fills the Renlanix
        // function list.
        SelectedProductType = ProductVariants.First().Value;

        CommandManager.InvalidateRequerySuggested();
        IsBusy = false;
    }

    #region Methods

    /// <summary>
    /// Matches a cache entry by both ProductType and Variant. Otherwise it builds a new service and
    /// loads it from the embedded resources for that variant.
    /// </summary>
    private async Task<DataDefinitionServiceRenlanix>
        CreateAndGetDataDefService(ProductVariant productVariant)
    {
        // check if service is already created
        var dataDefService = _deviceInfoServices.FirstOrDefault(x => x.ProductVariant.ProductType == productVariant.ProductType && x.ProductVariant.Variant == productVariant.Variant);
        if (dataDefService != null)
            return dataDefService;

        // create and initialize data definition service
        dataDefService = new DataDefinitionServiceRenlanix(productVariant.ProductType, productVariant.Variant);
        await dataDefService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(
                                                             productVariant.ProductType,
                                                             productVariant.Variant,
                                                             default));

        // The service is cached only after the load completes, so a load that throws leaves the
        // cache unchanged and a later selection tries again.
        _deviceInfoServices.Add(dataDefService);
        return dataDefService;
    }

    private void UpdateUnlockTypeViewModel()
    {
        // Function needs a different editor for AC1 and for Renlanix. An unmatched type gives
        // null, which makes CalcUnlockCodeCanExecute return false.
        SelectedUnlockTypeViewModel = SelectedUnlockType switch
                                      {
                                          UnlockType.Function => SelectedProductType.ProductType == ProductType.AC1 ? _functionVmAc1 : _functionVmRenlanix,
                                          UnlockType.Parameter => _parameterVm,
                                          UnlockType.UserLevel => _userlevelVm,
                                          UnlockType.ParameterBatch => _batchVm,
                                          UnlockType.OrderSpecificPwd => _orderSpecVm,
                                          _ => null
                                      };
    }

    private async Task UpdateUnlockTypes()
    {
        IsBusy = true;

        // AC1 needs no data definition, so its unlock types are set without any loading.
        if (SelectedProductType.ProductType == ProductType.AC1)
        {
            UnlockTypes.ClearAndAddRange(UnlockTypesAc1);
        }
        else
        {
            // Captured before the await, so the check that follows compares against any selection
            // made while the load was running.
            var requestedProductType = SelectedProductType;
            var dataDefinitionService = await CreateAndGetDataDefService(requestedProductType);
            // A newer selection made during the load takes over, so this result is dropped.
            if (!Equals(requestedProductType, SelectedProductType)) return;
            // The Renlanix function list is shared across Renlanix variants and is refilled on every
            // switch.
            FillListWithUnlockFunctions(dataDefinitionService, _functionVmRenlanix.Items);
            UnlockTypes.ClearAndAddRange(UnlockTypesRenlanix);
        }

        // Runs after the type list is replaced, so a Function selection that was already in place
        // switches to the editor for the new product.
        UpdateUnlockTypeViewModel();
        IsBusy = false;

        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Every editor needs at least some text in its lines. A list editor also needs a selected item
    /// and a number editor needs a number, while the plain editors need nothing more.
    /// </summary>
    private bool CalcUnlockCodeCanExecute()
    {
        if (SelectedUnlockTypeViewModel == null) return false;
        if (string.IsNullOrEmpty(SelectedUnlockTypeViewModel.Lines)) return false;
        switch (SelectedUnlockTypeViewModel)
        {
            case ListAndLinesViewModel listAndLinesViewModel:
                if (listAndLinesViewModel.SelectedItem == null) return false;
                break;
            case NumberAndLinesViewModel numberAndLinesViewModel:
                if (!numberAndLinesViewModel.Number.HasValue) return false;
                break;
        }
        return true;
    }

    [Localizable(false)]
    private async void CalcUnlockCode()
    {
        try
        {
            // Splitting on both CR and LF and dropping empties turns "A\r\n\r\nB" into just "A"
            // and "B".
            var lines = SelectedUnlockTypeViewModel.Lines.Split(new[] {"\r", "\n"}, StringSplitOptions.RemoveEmptyEntries);
            var calculatedCodes = new List<CalculatedCode>();
            // The busy indicator is shown only when HasFourDigitCode returns false for the
            // product.
            if (!_unlockCodeService.HasFourDigitCode(SelectedProductType.ProductType))
                IsBusy = true;

            foreach (var l in lines)
            {
                var lineTrimmed = l.Trim();
                string code;
                string number;
                var description = string.Empty;

                // convert input info to keys
                switch (SelectedUnlockTypeViewModel)
                {
                    case ListAndLinesViewModel listAndLinesViewModel:
                        // The selected item's value is the function argument, and its translated
                        // text becomes the description shown in the table.
                        code = await _unlockCodeService.CalculateUnlockCode(SelectedProductType.ProductType, lineTrimmed,
                                                                            listAndLinesViewModel.SelectedItem.Value);
                        description = listAndLinesViewModel.SelectedItem.TranslatableString.Text;
                        number = lineTrimmed;
                        AlriniaStatisticsLogger.SendEvent(new CalculateUnlockCodeEvent(_username, lineTrimmed,
                            listAndLinesViewModel.SelectedItem.Value));
                        break;
                    case NumberAndLinesViewModel numberAndLinesViewModel:
                        // CalcUnlockCodeCanExecute has already made sure Number has a value. The
                        // statistics event gets NumberString, while the service and the
                        // description get Number converted to text.
                        code = await _unlockCodeService.CalculateUnlockCode(SelectedProductType.ProductType, lineTrimmed,
                                                                            numberAndLinesViewModel.Number.ToString());
                        description = numberAndLinesViewModel.Number.ToString();
                        number = lineTrimmed;
                        AlriniaStatisticsLogger.SendEvent(new CalculateUnlockCodeEvent(_username, lineTrimmed,
                            numberAndLinesViewModel.NumberString));
                        break;
                    // Handles the plain line editors, that is the batch and the order-specific
                    // ones. "4711;12" gives number 4711 and description 12, "4711" alone gives an
                    // empty description, and any other token count skips the line with no row and
                    // no event.
                    default:
                    {
                        var numbers = lineTrimmed.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
                        if (numbers.Length == 2)
                        {
                            number = numbers[0].Trim();
                            description = numbers[1].Trim();
                            code = await _unlockCodeService.CalculateUnlockCode(SelectedProductType.ProductType, number, description);
                            AlriniaStatisticsLogger.SendEvent(new CalculateUnlockCodeEvent(_username, number, description));
                        }
                        else if (numbers.Length == 1)
                        {
                            number = numbers[0].Trim();
                            code = await _unlockCodeService.CalculateUnlockCode(SelectedProductType.ProductType, number, string.Empty);
                            AlriniaStatisticsLogger.SendEvent(new CalculateUnlockCodeEvent(_username, number, string.Empty));
                        }
                        else continue;
                        break;
                    }
                }

                // A null or blank code from the service adds no row for that line.
                if (!string.IsNullOrWhiteSpace(code)) calculatedCodes.Add(new CalculatedCode(number, description, code));
            }

            // Results are added only after every line is done, so an exception on any line
            // discards the whole run. Inserting each at the front reverses the order: lines A, B,
            // C appear as C, B, A above the older rows.
            calculatedCodes.ForEach(x => UnlockCodes.Insert(0, x));
        }
        catch (Exception ex)
        {
            // The error box shows the localized fault text followed by the exception message.
            IsBusy = false;
            MessageBoxEx.ShowError(View as Window,
                                   SoftwareTexts.T_CalcKeyDialog_AFaultHasOccurredDuringEnableCodeC_926 + "\n\n" +
                                   ex.Message);
        }

        // Reached on both the success and the error path, so the busy state is always cleared
        // here.
        IsBusy = false;
    }

    /// <summary>
    /// Builds a tab-separated table and opens a mailto link, with the subject and body URL-escaped.
    /// Failures are logged and reported in a generic error box.
    /// </summary>
    private void CreateAndSendEmail(string header1, string header2, string header3,
                                    IEnumerable<CalculatedCode> keys)
    {
        var tableAsTextTab = CreateStringTable(header1, header2, header3, '\t', keys);

        try
        {
            // UseShellExecute must be true for a mailto URI to be handed to the default mail
            // handler instead of being started as an executable.
            Process.Start(new ProcessStartInfo("mailto:?subject=" + Uri.EscapeDataString(SoftwareTexts.T_CalcKeyDialog_EnableCodes_928) + "&body=" + Uri.EscapeDataString(tableAsTextTab)) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            MessageBoxEx.ShowError(SoftwareTexts.T_ServiceError_UnknownErrorOccured);
        }
    }

    private void CopyToClipboard(string header1, string header2, string header3,
                                 IEnumerable<CalculatedCode> keys)
    {
        // The table is placed as Unicode text, with the main window given to the helper.
        var tableAsTextSemiColon = CreateStringTable(header1, header2, header3, ';', keys);
        ClipboardHelper.SetText(tableAsTextSemiColon, TextDataFormat.UnicodeText,
                                Application.Current.MainWindow);
    }

    /// <summary>
    /// Writes a header row and then one row per code, each ended with the platform newline. Values
    /// are appended as they are. For example, with ';' a code for 4711 with description 12 gives
    /// the row "4711;12;" followed by the code.
    /// </summary>
    private string CreateStringTable(string headerNumber, string headerDescription, string headerCode, char seperator,
                                     IEnumerable<CalculatedCode> keys)
    {
        var sb = new StringBuilder();
        sb.Append(headerNumber);
        sb.Append(seperator);
        sb.Append(headerDescription);
        sb.Append(seperator);
        sb.Append(headerCode);
        sb.AppendLine();

        foreach (var unlockCode in keys)
        {
            sb.Append(unlockCode.Number);
            sb.Append(seperator);
            sb.Append(unlockCode.Description);
            sb.Append(seperator);
            sb.Append(unlockCode.UnlockCode);
            sb.AppendLine();
        }

        return sb.ToString();
    }

    #endregion
}
