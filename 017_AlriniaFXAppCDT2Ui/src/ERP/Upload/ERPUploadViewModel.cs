/*
 * Drives a dialog that uploads a parameter dataset to the ERP system as a lifecycle event. When
 * the view loads, the serial number is read from the dataset and checked; an invalid one shows an
 * error and cancels the dialog. Otherwise action classes and company locations are fetched and a
 * default of each is selected. CloseOK sends every dataset parameter together with the serial
 * number, action type, service order number, action class and location. The dialog closes only
 * when that call succeeds. IsBusy is raised for the duration of both asynchronous steps and
 * cleared in finally blocks on every exit path.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.ERP.Common.Logic;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.CDT2.Ui.ERP.Helper;
using Alrinia.FX.App.Common.Ui.Window.Base;
using MoreLinq;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Upload;

public class ERPUploadViewModel : BaseWindowViewModel
{
    /// <summary>
    /// Supplied by the caller. It is the source of both the serial number and the uploaded
    /// parameters.
    /// </summary>
    private readonly FileDatasetRenlanix _dataSet;
    private readonly ERPService _erpService;

    private string _serialNumber;
    private string _serviceOrderNumber;
    private bool _serviceInputChecked;
    private bool _serviceOutputChecked;
    private ERPAction _selectedActionClass;
    private ERPCompanyInfo _selectedLocation;

    public string SerialNumber
    {
        get => _serialNumber;
        set => Set(ref _serialNumber, value);
    }

    public string ServiceOrderNumber
    {
        get => _serviceOrderNumber;
        set => Set(ref _serviceOrderNumber, value);
    }

    public bool ServiceInputChecked
    {
        get => _serviceInputChecked;
        set => Set(ref _serviceInputChecked, value);
    }

    public bool ServiceOutputChecked
    {
        get => _serviceOutputChecked;
        set => Set(ref _serviceOutputChecked, value);
    }

    public ERPAction SelectedActionClass
    {
        get => _selectedActionClass;
        set => Set(ref _selectedActionClass, value);
    }

    public ERPCompanyInfo SelectedLocation
    {
        get => _selectedLocation;
        set => Set(ref _selectedLocation, value);
    }

    public ObservableCollection<ERPAction> ActionClasses { get; } = new();
    public ObservableCollection<ERPCompanyInfo> Locations { get; } = new();

    public ERPUploadViewModel(FileDatasetRenlanix dataSet)
    {
        _dataSet = dataSet;
        _erpService = new ERPService();
        // Preselects ServiceIn as the action type. This also satisfies the input/output part of
        // CloseOKCanExecute from the start.
        ServiceInputChecked = true;
    }

    protected override async void OnViewLoaded()
    {
        IsBusy = true;
        try
        {
            // Gives null when the dataset has no SerialNumber entry; NumberValidator then decides
            // whether that is accepted.
            SerialNumber = _dataSet.Parameter.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(ParameterId.SerialNumber))?.Value;
            if (!NumberValidator.IsValidSerialNumber(SerialNumber))
            {
                MessageBoxEx.ShowError(ViewModelLocator.Instance.MainView,
                    $"{SoftwareTexts.T_SaveParameterInPAS_SerialNumberIsNotInTheExpecte_1218}" +
                    $"\n\n" +
                    $"{SoftwareTexts.T_SaveParameterInPAS_PleaseCorrectSerialNumberAndT_1219}");
                CloseCancel();
                return;
            }

            // The two requests run one after the other. If either fails, the error is shown and
            // the method returns without closing the dialog, leaving both lists empty so OK cannot
            // execute.
            var actionsResult = await _erpService.GetActionsAsync();
            if (!ERPResultHelper.CheckAndShowError(actionsResult, View))
                return;

            var companiesResult = await _erpService.GetCompaniesAsync();
            if (!ERPResultHelper.CheckAndShowError(companiesResult, View))
                return;

            // Lists are filled only after both requests succeeded. The preselection takes action
            // class Number 3 and location Id 1. Either is null when absent, which keeps OK
            // disabled until the user picks one.
            actionsResult.Actions.ForEach(x => ActionClasses.Add(x));
            companiesResult.CompanyInfos.ForEach(x => Locations.Add(x));
            SelectedActionClass = ActionClasses.FirstOrDefault(x => x.Number == 3);
            SelectedLocation = Locations.FirstOrDefault(x => x.Id == 1);
        }
        catch (EndpointNotFoundException ex)
        {
            // A connection failure shows the localized message, a blank line and the exception
            // text, then cancels the dialog.
            var builder = new StringBuilder();
            builder.AppendLine(SoftwareTexts.T_SaveParameterInPAS_ConnectionFailed);
            builder.AppendLine("");
            builder.AppendLine(ex.Message);
            MessageBoxEx.ShowError(ViewModelLocator.Instance.MainView, builder.ToString());
            CloseCancel();
            return;
        }
        finally
        {
            IsBusy = false;
        }
    }

    protected override async void CloseOK()
    {            
        // A null order number returns without doing anything. Whitespace-only numbers are already
        // rejected by CloseOKCanExecute.
        if (ServiceOrderNumber == null)
            return;

        IsBusy = true;
        try
        {                
            ERPActionType actionType;
            // If both boxes are checked, ServiceIn takes precedence. If neither is checked, an
            // exception is thrown.
            if (ServiceInputChecked)
                actionType = ERPActionType.ServiceIn;
            else if (ServiceOutputChecked)
                actionType = ERPActionType.ServiceOut;
            else
            {
                throw new Exception("Wrong actionType");
            }

            // Keys are the data object ids derived from each parameter's Id string. Dictionary.Add
            // throws if two parameters map to the same id.
            var parameters = new System.Collections.Generic.Dictionary<uint, string>();
            _dataSet.Parameter.ForEach(x => parameters.Add(
                DataObjectHelper.GetDataObjectId(x.Id),
                x.Value));
            var res = await _erpService.WriteLifecycleEventAsync(SerialNumber, actionType, parameters, ServiceOrderNumber, SelectedActionClass.Number, SelectedLocation.Id);
            // On failure the error is shown and the dialog stays open. base.CloseOK is reached
            // only on success, after finally has cleared IsBusy.
            if (!ERPResultHelper.CheckAndShowError(res, View))
                return;
        }
        finally
        {
            IsBusy = false;
        }

        base.CloseOK();
    }

    /// <summary>
    /// Enables OK only with a non-blank order number, both selections made and one action type
    /// checked.
    /// </summary>
    protected override bool CloseOKCanExecute()
    {
        return !string.IsNullOrWhiteSpace(ServiceOrderNumber) && SelectedActionClass != null &&
               SelectedLocation != null && (ServiceInputChecked || ServiceOutputChecked);
    }
}
