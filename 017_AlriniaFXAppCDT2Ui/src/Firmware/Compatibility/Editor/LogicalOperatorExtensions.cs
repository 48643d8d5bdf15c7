/*
 * Maps each logical operator to the text shown in the rule editor, with the two brackets shown as
 * their symbols.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public static class LogicalOperatorExtensions
{
    public static string GetDisplayName(this LogicalOperator logicalOperator)
    {
        // Any value outside the named members, such as a cast integer, throws
        // ArgumentOutOfRangeException.
        return logicalOperator switch
        {
            LogicalOperator.Invalid => "INVALID",
            LogicalOperator.NOT => "NOT",
            LogicalOperator.AND => "AND",
            LogicalOperator.OR => "OR",
            LogicalOperator.LeftParanthesis => "(",
            LogicalOperator.RightParanthesis => ")",
            _ => throw new ArgumentOutOfRangeException(nameof(logicalOperator), logicalOperator, null)
        };
    }
}
