/*
 * Lists two enumeration kinds, Standard and ProcData, numbered 0 and 1 by default.
 */
namespace Alrinia.FX.App.Common.WPF.Ui
{
    public enum EnumerationType
    {
        Standard,
        ProcData
    }
}
