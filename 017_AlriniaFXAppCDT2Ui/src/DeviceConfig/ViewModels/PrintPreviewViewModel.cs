using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

/// <summary>
///     ViewModel of the print preview window.
/// </summary>
public class PrintPreviewViewModel : BaseWindowViewModel
{
    private object? _documentSource;

    /// <summary>
    ///     DocumentSource to be displayed.
    /// </summary>
    public object? DocumentSource
    {
        get => _documentSource;
        set
        {
            // Setting the same reference again raises no change notification.
            if (value == _documentSource)
            {
                return;
            }

            _documentSource = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    ///     Whether the extended print preview is shown.
    /// </summary>
    public bool ExtendedPrintPreview { get; set; }
}
