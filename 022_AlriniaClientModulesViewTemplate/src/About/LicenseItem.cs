/*
 * Title and text pair for one license in the about view model's list.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.About;

public class LicenseItem
{
    public string Title { get; set; }

    public string Text { get; set; }
}
