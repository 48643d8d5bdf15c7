/*
 * Logical operators and parentheses used in expressions. Invalid is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public enum LogicalOperator
    {
        Invalid,
        NOT,
        AND,
        OR,
        LeftParanthesis,
        RightParanthesis
    }
}
