/*
 * Lets the user pick a torque pivot point parameter set, either by narrowing the service's CSV
 * models from actuator type to frame size to variant or by downloading ERP measure values, and
 * writes the chosen values to the device. Both paths end in CreateValues, which turns object id
 * and value pairs into TPPModel rows. Each row pairs the device value with a target copy that
 * holds the chosen value. Rows are then read back from the device, and a write copies each target
 * into its source. DataDefinitionServiceRenlanix must be set, by the constructor or OnViewLoaded,
 * before CreateValues runs. Rows are disposed whenever Values is replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.ERP.Download;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Models;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Common.Service.Renlanix;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.ViewModels;

[SuppressMessage("ReSharper", "StringLiteralTypo")]
[SuppressMessage("ReSharper", "IdentifierTypo")]
public class TorquePivotPointsViewModel : BaseWindowViewModel
{
    TorquePivotPointsService _tppService;
    CSVModel _selectedCSVModel;

    /// <summary>
    /// Copy of the service's models, filled once in Init; the three selection setters and the
    /// variant lookup filter only this list.
    /// </summary>
    readonly List<CSVModel> _CSVModels = new List<CSVModel>();

    private const string MeasureId_TorqueClose = "MWTZU"; // Torque close
    private const string MeasureId_TorqueOpen = "MWTAUF"; // Torque open

    /// <summary>
    /// Must equal the values paired with the two torque measure ids in MwgIdsObjectIdDictionary,
    /// because TryGetTorqueScale compares CSV pairs under these ids with the measured values read
    /// under those ids.
    /// </summary>
    private const string ObjectId_TorqueClose = "PRM_2088";
    private const string ObjectId_TorqueOpen = "PRM_1969";

    /// <summary>
    /// Maps ERP measure value names to the object ids used in CSV pairs;
    /// GetCSVValuesFromMeasureValues takes only the names listed here from a download, and names
    /// absent from a download are skipped.
    /// </summary>
    [SuppressMessage("Globalization", "CA1304:Specify CultureInfo", Justification = "<Ausstehend>")]
    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    [Localizable(false)]
    private readonly Dictionary<string, string> MwgIdsObjectIdDictionary = new Dictionary<string, string>
    {
        {"MWLINK", "PRM_79"},
        {"MWTZU", "PRM_2088"},
        {"MWTAUF", "PRM_1969"},
        {"MWBTZM", "PRM_1707"},
        {"MWPTZM", "PRM_1711"},
        {"MWBTZX", "PRM_1705"},
        {"MWPTZX", "PRM_1709"},
        {"MWBTAM", "PRM_1708"},
        {"MWPTAM", "PRM_1712"},
        {"MWBTAX", "PRM_1706"},
        {"MWPTAX", "PRM_1710"},
        {"MWKOZU", "PRM_1715"},
        {"MWKOAU", "PRM_1716"},
        {"MWHYST", "PRM_1741"},
        {"MWTOTT", "PRM_1713"},
        {"MWHYSW", "PRM_1725"},
        {"MWGRZM", "PRM_2180"},
        {"MWGRZX", "PRM_2181"},
        {"MWGRAM", "PRM_2178"},
        {"MWGRAX", "PRM_2179"},
    };


    // PROPERTIES
    // ==========================================================================================================

    public ObservableCollection<string> ActuatorTypes { get; } = new ObservableCollection<string>();
    public ObservableCollection<string> FrameSizes { get; } = new ObservableCollection<string>();

    public ObservableCollection<string> Variants { get; } = new ObservableCollection<string>();
    public ObservableCollection<TPPModel> Values { get; } = new ObservableCollection<TPPModel>();


    string _selectedActuatorType;
    string _selectedFrameSize;
    string _selectedVariant;

    string _infoText;


    DataDefinitionServiceRenlanix DataDefinitionServiceRenlanix { get; set; }
    RenlanixService RenlanixService { get; }

    public string SelectedActuatorType
    {
        get => _selectedActuatorType;
        set
        {
            // The equality check stops a repeated selection from clearing and rebuilding the
            // dependent list.
            if (value == _selectedActuatorType)
                return;
            Set(nameof(SelectedActuatorType), ref _selectedActuatorType, value);
            FrameSizes.Clear();

            if (value == null)
                return;

            // Frame sizes are de-duplicated because several variants share one type and size; a
            // null selection leaves the list empty.
            _CSVModels.Where(x => x.ActuatorType.Equals(value)).DistinctBy(x => x.FrameSize)
                .ForEach(x => FrameSizes.Add(x.FrameSize));
        }
    }

    public string SelectedFrameSize
    {
        get => _selectedFrameSize;
        set
        {
            if (value == _selectedFrameSize)
                return;
            Set(nameof(SelectedFrameSize), ref _selectedFrameSize, value);
            Variants.Clear();

            if (value == null)
                return;

            // Variants are not de-duplicated, so two models with the same type, size and variant
            // show up twice, and the lookup in SelectedVariant picks the first.
            _CSVModels
                .Where(x => x.ActuatorType.Equals(SelectedActuatorType) && x.FrameSize.Equals(value))
                .ForEach(x => Variants.Add(x.Variant));
        }
    }

    public string SelectedVariant
    {
        get => _selectedVariant;
        set
        {
            if (value == _selectedVariant)
                return;
            Set(nameof(SelectedVariant), ref _selectedVariant, value);
            ClearAndDisposeValues();

            if (value == null)
                return;

            // First throws when no model matches, so the value must come from the current Variants
            // list for the current type and size.
            _selectedCSVModel = _CSVModels.First(x =>
                x.ActuatorType.Equals(SelectedActuatorType) && x.FrameSize.Equals(SelectedFrameSize) &&
                x.Variant.Equals(value));
            CreateValues(_selectedCSVModel.CSVIdValuePairs);
            ReadValuesFromDevice.Execute(null);
        }
    }

    public string InfoText
    {
        get => _infoText;
        set => Set(nameof(InfoText), ref _infoText, value);
    }

    public bool ReadOnlyMode { get; }


    #region Commands

    RelayCommand _loadFromPasCmd;

    public RelayCommand LoadFromPasCmd => _loadFromPasCmd ?? (_loadFromPasCmd = new RelayCommand(
        () =>
        {
            // The serial number is null while the data definition service is not loaded, and is
            // passed to the download dialog as it is.
            var snr = DataDefinitionServiceRenlanix?.SerialNumber;
            var erpModel = new ERPDownloadViewModel(ERPValueType.MeasureValues, snr, false);

            // Nothing changes unless the modal download window is confirmed.
            if (!WindowHelper.ShowWindowModal(View, new ERPDownloadWindow(), erpModel))
                return;

            // A value GetValue cannot read is shown as an error and leaves the old values in place.
            List<CSVIdValuePair> pairs;
            try
            {
                pairs = GetCSVValuesFromMeasureValues(erpModel.SelectedLifeCycleEventForMeasureValues);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex);
                return;
            }

            // The old rows are disposed before the count check, so a download without matching
            // measures leaves an empty list.
            ClearAndDisposeValues();

            if (pairs.Count == 0)
            {
                MessageBoxEx.Show(
                    SoftwareTexts.T_TorquePivotPointsViewModel_MWGParamCouldnBeFound,
                    SoftwareTexts.T_Information,
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            CreateValues(pairs);
            ReadValuesFromDevice.Execute(null);
        },
        () => InternetConnectionObserver.Instance.IsOnline,
        false));

    RelayCommand _readValuesFromDevice;

    /// <summary>
    /// Reads run one after another; the first failing read ends the loop and is swallowed, so later
    /// rows keep their previous source value.
    /// </summary>
    public RelayCommand ReadValuesFromDevice => _readValuesFromDevice ?? (_readValuesFromDevice = new RelayCommand(
        async () =>
        {
            try
            {
                foreach (var import in Values)
                {
                    if (!import.IsValid)
                        continue;

                    await import.SourceValue.ReadValueAsync();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        },
        () => Values.Count != 0,
        false));

    RelayCommand _writeValuesToDevice;

    public RelayCommand WriteValuesToDevice => _writeValuesToDevice ?? (_writeValuesToDevice = new RelayCommand(
        async () =>
        {
            // IsBusy is cleared right after the re-read is started, since Execute of the async
            // command does not wait for it.
            IsBusy = true;

            try
            {
                foreach (var import in Values)
                {
                    if (!import.IsValid)
                        continue;

                    import.CopyFromTargetToSource();
                    // Each valid row gets its target value copied into its source before the
                    // write; an exception stops the remaining writes, and the re-read below then
                    // shows what the device really holds.
                    await import.SourceValue.WriteValueAsync();
                }
            }
            catch (Exception)
            {
                // ignored
            }

            ReadValuesFromDevice.Execute(null);
            IsBusy = false;
        },
        () => Values.Count != 0,
        false));

    #endregion

    /// <summary>
    /// Without a service pair the view model is read-only, and OnViewLoaded loads the data
    /// definition from embedded resources.
    /// </summary>
    public TorquePivotPointsViewModel()
    {
        Init();
        ReadOnlyMode = true;
    }

    /// <summary>
    /// With a given data definition service, OnViewLoaded skips its own loading.
    /// </summary>
    public TorquePivotPointsViewModel(RenlanixService renlanixService,
        DataDefinitionServiceRenlanix dataDefinitionService)
    {
        Init();
        RenlanixService = renlanixService;
        DataDefinitionServiceRenlanix = dataDefinitionService;
    }

    protected override async void OnViewLoaded()
    {
        if (DataDefinitionServiceRenlanix != null)
            return;

        IsBusy = true;

        // The service is assigned before the await, so a second load event during loading also
        // returns early.
        DataDefinitionServiceRenlanix = new DataDefinitionServiceRenlanix(null);
        await DataDefinitionServiceRenlanix.LoadFromStreamProviderAsync(
            new Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.
                ResourceStreamProviderDataDefinition());

        IsBusy = false;
    }

    protected override void OnViewClosed()
    {
        // Undoes the subscription made in Init so the localization singleton no longer refers to
        // this view model.
        LocalizationService.Instance.LanguageChanged -= OnLanguageChanged;
        ClearAndDisposeValues();
    }

    void Init()
    {
        _tppService = new TorquePivotPointsService();
        _CSVModels.AddRange(_tppService.TPPModels);

        // Fills the first selection level with each distinct actuator type in model order.
        _CSVModels.DistinctBy(x => x.ActuatorType).ForEach(x => ActuatorTypes.Add(x.ActuatorType));


        // Calling the handler once sets InfoText for the current language before any change event
        // arrives.
        OnLanguageChanged(null, EventArgs.Empty);
        LocalizationService.Instance.LanguageChanged += OnLanguageChanged;
    }

    void OnLanguageChanged(object sender, EventArgs e)
    {
        // Any language other than German gets the English text.
        InfoText = LocalizationService.Instance.CurrentCulture.LanguageType == LanguageType.German
            ? _tppService.InfoTextDE
            : _tppService.InfoTextEN;
    }

    void CreateValues(IEnumerable<CSVIdValuePair> csvIdValuePairs)
    {
        var newValues = new List<TPPModel>();
        // Disposes the previous rows itself, so callers need not clear first; the new rows are
        // collected in a list and added only at the end.
        ClearAndDisposeValues();

        foreach (var pair in csvIdValuePairs)
        {
            //  Find matching source value
            if (!DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix
                    .TryGetRenlanix(pair.ObjectId, out var dataObjectSource))
            {
                //  Source value not found (ie. isn't a PAS resource value): create dummy source value instead
                var sourceValue =
                    DataObjectFactoryRenlanix.CreateDummyScaled(pair.ObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.Int16);

                //  Create target value and set CSV (MWG) value
                var targetValue =
                    DataObjectFactoryRenlanix.CreateDummyScaled(pair.ObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType.Int16);
                // The CSV value is set unscaled on a dummy Int16 target; these rows get false as
                // the last TPPModel argument, while rows built on a found data object get true.
                targetValue.ValueAbstract.SetValueBase(pair.UnscaledValue);

                newValues.Add(new TPPModel(sourceValue, targetValue, DataDefinitionServiceRenlanix.AlternativeTextType,
                    false));
            }
            else if (dataObjectSource != null)
            {
                //  Clone from source value because we don't want to influence source value
                var targetValue = dataObjectSource.CloneWithInitialProperties();
                // The target is a clone, so setting the CSV value does not touch the source until
                // a write copies it across; a found but null data object yields no row.
                targetValue.ValueAbstract.SetValueBase(pair.UnscaledValue);

                var im = new TPPModel(dataObjectSource, targetValue, DataDefinitionServiceRenlanix.AlternativeTextType,
                    true);

                newValues.Add(im);
            }
        }

        // Fill collection
        newValues.ForEach(x => Values.Add(x));
    }

    /// <summary>
    /// Remove all entries from the collection and dispose
    /// </summary>
    void ClearAndDisposeValues()
    {
        //  Dispose all actual values
        Values.ForEach(x => x.Dispose());
        Values.Clear();
    }

    /// <summary>
    /// Builds pairs only for dictionary entries present in the download, then appends fixed
    /// defaults and the torque scale. GetValue exceptions pass through to LoadFromPasCmd.
    /// </summary>
    List<CSVIdValuePair> GetCSVValuesFromMeasureValues(ERPLifecycleEvent lifecycleEvent)
    {
        var pairs = new List<CSVIdValuePair>();

        foreach (var id_objectId in MwgIdsObjectIdDictionary)
        {
            var measureVal = lifecycleEvent.MeasureValues.FirstOrDefault(x => x.Name.Equals(id_objectId.Key));
            if (measureVal == null)
                continue;

            // For example, "12,5 Nm" becomes "12".
            var value = GetValue(measureVal.Value);
            
            //  Special cases for 
            //  - prm_1741
            //  - prm_1725
            switch (id_objectId.Value.ToUpper())
            {
                case "PRM_1741":
                    // PRM_1741 always receives "5", whatever the measured value was.
                    value = "5";
                    break;

                case "PRM_1725":
                    // PRM_1725 depends on the article generation; other generations keep the
                    // measured value.
                    value = lifecycleEvent.Article.ArticleGeneration switch
                    {
                        ArticleGeneration.GenerationerksLean => "3",
                        ArticleGeneration.Generation3 => "14",
                        _ => value
                    };

                    break;
            }

            pairs.Add(new CSVIdValuePair(id_objectId.Value, value));
        }

        // With no matching measures the empty list is returned without defaults or scale, and the
        // caller shows an information message.
        if (!pairs.Any())
            return pairs;

        //  Additional default values
        pairs.Add(new CSVIdValuePair("PRM_1714", "0"));

        var found = TryGetTorqueScale(lifecycleEvent.MeasureValues, lifecycleEvent.Article,
            out var torqueScale, out var torqueClose, out var torqueOpen);

        if (found)
        {
            pairs.Add(new CSVIdValuePair("PRM_5057", torqueScale));
        }
        else
        {
            // The pairs are still returned without PRM_5057; the error lists the article name and
            // both measured torques, which stay empty when either measure is missing.
            var message = SoftwareTexts.T_TorquePivotPointsViewModel_TorqueScaleFactorCouldNotBeDetected;
            var specs = lifecycleEvent.Article.ArticleName + "\n" +
                        LocalizationService.Instance.GetText(ObjectId_TorqueClose) + " = " + torqueClose + "\n" +
                        LocalizationService.Instance.GetText(ObjectId_TorqueOpen) + " = " + torqueOpen;

            MessageBoxEx.ShowError(message + "\n\n" + specs);
        }

        return pairs;
    }

    /// <summary>
    /// Finds the torque scale of the one CSV model whose type, size and both torque values match
    /// the order. Out values start empty, and the torque strings are set only when both measures
    /// exist.
    /// </summary>
    bool TryGetTorqueScale(IReadOnlyCollection<ERPMeasureValue> measureValues, ERPArticle orderDevice,
        out string value, out string torqueClose, out string torqueOpen)
    {
        value = torqueClose = torqueOpen = string.Empty;

        var torqueCloseMeasureVal = GetValue(measureValues.FirstOrDefault(x => x.Name == MeasureId_TorqueClose)
            ?.Value);
        var torqueOpenMeasureVal = GetValue(measureValues.FirstOrDefault(x => x.Name == MeasureId_TorqueOpen)
            ?.Value);

        if (torqueCloseMeasureVal == null || torqueOpenMeasureVal == null)
            return false;

        // For example, "ABC 010" gives type "ABC" and size "10"; only the first and last
        // whitespace-separated tokens are used.
        var arr = orderDevice.ArticleName.Trim().Split();
        var orderType = arr.First().ToUpper();
        var orderSize = arr.Last().ToUpper().TrimStart('0');

        var tppModels = _tppService.TPPModels.Where(x =>
        {
            // The model type is cut at the first '.', then at '(' or '['; "ABC(x).2" gives "ABC",
            // which matches any order type starting with it.
            var modelArr = x.ActuatorType.Trim().Split('.')[0].Split('(', '[');
            var modelType = modelArr[0].ToUpper();
            var modelSize = x.FrameSize.Trim().ToUpper().TrimStart('0');

            if (!orderType.StartsWith(modelType) || modelSize != orderSize)
                return false;

            // First throws if a model with matching type and size has no pair for this object id.
            var pair = x.CSVIdValuePairs.First(y => y.ObjectId == ObjectId_TorqueClose);
            if (pair.UnscaledValue != torqueCloseMeasureVal)
                return false;

            pair = x.CSVIdValuePairs.First(y => y.ObjectId == ObjectId_TorqueOpen);
            if (pair.UnscaledValue != torqueOpenMeasureVal)
                return false;

            return true;
        }).ToList();

        torqueClose = torqueCloseMeasureVal;
        torqueOpen = torqueOpenMeasureVal;

        // Zero matches and several matches both count as not found.
        if (tppModels.Count() != 1)
        {
            return false;
        }

        // The matched model must contain a PRM_5057 pair, or First throws.
        value = tppModels.First().CSVIdValuePairs.First(x => x.ObjectId == "PRM_5057").UnscaledValue;
        return true;
    }

    /// <summary>
    /// Get pure parameter value without unit.
    /// Different types like Amount [Nm], Angle [s] or Temperature [°C ... °F] are supported.
    /// </summary>
    private static string GetValue(string mwgParameterValue)
    {
        // A null input gives null, which TryGetTorqueScale treats as a missing measure.
        if (mwgParameterValue == null) return null;

        // Keeps the text before the first ',' or '.'; with neither present, the whole string is
        // returned unchanged.
        var valueWithoutDecimals = mwgParameterValue.Split(',', '.')[0];

        var parameterValueReplaced = mwgParameterValue;
        // The prefix is cut at the first comma if there is one, otherwise at the first dot.
        var unitIndex = mwgParameterValue.IndexOf(",", StringComparison.InvariantCultureIgnoreCase);
        if (unitIndex == -1)
            unitIndex = mwgParameterValue.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);

        if (unitIndex != -1)
            parameterValueReplaced = mwgParameterValue.Substring(0, unitIndex);

        // The two prefixes differ only when a dot comes before a comma: "1.500,5" gives "1"
        // against "1.500" and throws.
        if (valueWithoutDecimals != parameterValueReplaced)
            throw new Exception("Value in GetValue() in TorquePivotPointsViewModel()");
        return valueWithoutDecimals;
    }
}
