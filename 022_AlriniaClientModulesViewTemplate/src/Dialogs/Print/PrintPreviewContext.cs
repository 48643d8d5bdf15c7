using System.Windows.Media;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Print
{
    /// <summary>Device data shown in the header of a print preview.</summary>
    public class PrintPreviewContext
    {
        public string DeviceType { get; set; }
        public string HeaderTitle { get; set; }
        public ImageSource Image { get; set; }
        public string OrderNumber { get; set; }
        public string SerialNumber { get; set; }
    }
}
