namespace Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;

/// <summary>
/// One calculated unlock code with the number it was calculated for and its description
/// (one row of the result table).
/// </summary>
public class CalculatedCode
{
    public CalculatedCode(string number, string description, string unlockCode)
    {
        Number = number;
        Description = description;
        UnlockCode = unlockCode;
    }

    public string Number { get; }

    public string Description { get; }

    public string UnlockCode { get; }
}
