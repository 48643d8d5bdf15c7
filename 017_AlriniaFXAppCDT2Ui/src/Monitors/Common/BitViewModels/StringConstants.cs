/*
 * Text shown for an invalid value, in a long form and a short form.
 */
namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public static class StringConstants
    {
        public const string InvalidString = "INVALID";
        public const string InvalidStringShort = "INV";
    }
}
