/*
 * Numeric comparison operators. Invalid is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public enum ComparisonOperatorNumeric
    {
        Invalid,
        Equal,
        Greater,
        GreaterEqual,
        Less,
        LessEqual
    }
}
