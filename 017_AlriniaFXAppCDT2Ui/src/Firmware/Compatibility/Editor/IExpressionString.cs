/*
 * Contract for an object that exposes an expression string and raises an event carrying the new
 * string when it changes.
 */
using System;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public interface IExpressionString
    {
        event EventHandler<string> ExpressionStringChanged;
        string ExpressionString { get; }
    }
}
