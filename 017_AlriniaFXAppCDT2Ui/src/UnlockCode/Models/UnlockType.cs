namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.Models;

/// <summary>
/// What an unlock code is calculated for: a function, a parameter, a user level, a batch of
/// order number and parameter ID lines, or an order-number-specific password.
/// </summary>
public enum UnlockType
{
    Function,
    Parameter,
    UserLevel,
    ParameterBatch,
    OrderSpecificPwd
}
