/*
 * Holds one process-wide icon path that each new BaseWindow reads when it is constructed.
 */
namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Base{
    public static class IconSelector
    {
        public static string IconPath { get; set; }
    }
}
