/*
 * Plain data holder: a nullable Text and an IsMatch flag.
 */
namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

public class ColoredSearchResult
{
    public string? Text { get; set; }

    public bool IsMatch { get; set; }
}
