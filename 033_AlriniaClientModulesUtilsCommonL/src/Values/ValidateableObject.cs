namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

/// <summary>
/// Kapselt eine Werteklasse, der ungültig sein kann.
/// </summary>
public abstract class ValidateableObject
{
    #region Properties

    /// <summary>
    /// Name des abgebildeten Wertes.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Ein für die Validierung genutzter Wert.
    /// </summary>
    public object ValueObject { get; protected set; }

    /// <summary>
    /// Gibt an, ob Value gültig ist oder nicht.
    /// </summary>
    public bool IsValid { get; set; }

    #endregion


    #region Constructors

    /// <summary>
    /// Does not set IsValid. Derived types decide when a value becomes valid.
    /// </summary>
    protected ValidateableObject (object valueObject, string name)
    {
        this.Name = name;
        this.ValueObject = valueObject;
    }

    /// <summary>
    /// Leaves IsValid false and ValueObject null.
    /// </summary>
    protected ValidateableObject ()
    {
    }
    #endregion
}
