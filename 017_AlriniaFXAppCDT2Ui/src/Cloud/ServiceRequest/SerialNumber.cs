using System;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.ServiceRequest;

/// <summary>
/// One serial number of a service request with the state of its online check: IsValid is null
/// while unknown (not checked yet, checking, or the check failed), Error tells that the check
/// itself failed.
/// </summary>
public class SerialNumber : ObservableObject
{
    private string _number;
    private bool? _isValid;
    private bool _isValidating;
    private bool _error;

    public string Number
    {
        get => _number;
        set => Set(ref _number, value);
    }

    public bool? IsValid
    {
        get => _isValid;
        set => Set(ref _isValid, value);
    }

    public bool IsValidating
    {
        get => _isValidating;
        set => Set(ref _isValidating, value);
    }

    public bool Error
    {
        get => _error;
        set => Set(ref _error, value);
    }

    /// <summary>
    /// The subscription that checks the number when it changes; disposed when the number is
    /// removed from the request or the dialog closes.
    /// </summary>
    public IDisposable SerialNumberObservable { get; set; }
}
