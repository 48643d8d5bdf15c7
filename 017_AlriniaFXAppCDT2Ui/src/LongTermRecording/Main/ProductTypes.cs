/*
 * Product types with explicit values. Casting any integer other than 1, 2 or 13 gives an unnamed
 * value.
 */
namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public enum ProductTypes
    {
        Ac2 = 1,
        Sgx = 2,
        Fqm = 13
    }
}
