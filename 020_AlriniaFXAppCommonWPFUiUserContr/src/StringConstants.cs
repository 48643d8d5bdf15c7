/*
 * Holds shared placeholder texts for invalid values, in a full and a short form.
 */
namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    public static class StringConstants
    {
        public const string InvalidString = "INVALID";
        public const string InvalidStringShort = "INV";
    }
}
