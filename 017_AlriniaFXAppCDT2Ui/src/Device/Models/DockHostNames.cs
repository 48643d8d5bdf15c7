/*
 * String constants for the names of the docking layout hosts, so every reference to a host uses
 * one shared spelling.
 */
namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public class DockHostNames
    {
        public const string LayoutHostMain = "LayoutHostMain";
        public const string LayoutHostDocuments = "LayoutHostDocuments";
        public const string LayoutHostBottom = "LayoutHostBottom";
        public const string LayoutHostRight = "LayoutHostRight";
    }
}
