namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

/// <summary>
/// Kapselt einen Wert, der ungültig sein kann.
/// </summary>
public class ValidateableValue<T> : ValidateableObject
{
    #region Properties

    public T Value
    {
        get
        {
            // With no value held, this returns default(T), which looks the same as a stored
            // default. Use IsValid to tell them apart.
            if (this.ValueObject == null)
            {
                return default (T);
            }
            return (T) this.ValueObject;
        }
        set
        {
            // Assigning null while nothing is held changes nothing. Every other assignment stores
            // the value and sets IsValid to whether that value is non-null.
            if (value == null && this.ValueObject == null)
            {
                return;
            }

            ValueObject = value;
            IsValid = value != null;
        }
    }

    /// <summary>
    /// Das .NET-Formatierungsmuster für die Ausgabe von Double-Werten in <see cref="PhysicalQuantity{T}"/>.
    /// </summary>
    public string FormatPattern { get; set; }

    #endregion

    #region Constructors

    public ValidateableValue ()
        : base ()
    {
    }

    /// <summary>
    /// Goes through the Value setter, so any non-null value makes the object valid.
    /// </summary>
    public ValidateableValue (T value, string name)
    {
        Value = value;
        Name = name;
    }

    public ValidateableValue (T value)
    {
        Value = value;
    }
    #endregion

    #region Overrides of Object

    public override string ToString ()
    {
        if (IsValid)
        {
            return Value.ToString ();
        }
        return "-";
    }
    #endregion
}
