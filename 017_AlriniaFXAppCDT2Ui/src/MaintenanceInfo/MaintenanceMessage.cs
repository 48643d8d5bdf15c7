/*
 * Messenger payload whose Message, matched against the two constants, selects print preview or
 * screenshot.
 */
namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    class MaintenanceMessage
    {
        public string Message { get; set; }
    }

    class MaintenanceMessages
    {
        public const string PrintPreview = "PrintPreview";
        public const string Screenshot = "Screenshot";
    }
}
