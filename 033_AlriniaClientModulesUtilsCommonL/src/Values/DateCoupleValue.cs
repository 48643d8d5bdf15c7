namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;


/// <summary>
/// Kapselt einen Wert, der nur innerhalb der in DateCouple angegebenen Zeitspanne gültig ist.
/// </summary>
public class DateCoupleValue<T> : ValidateableValue<T>
    {
    /// <summary>
    /// Die Zeitspanne, innerhalb der Value gültig ist.
    /// </summary>
    public DateCouple DateCouple { get; set; }

    public DateCoupleValue (T value, DateCouple dateCouple)
        : base (value)
    {
        // A null couple becomes DateCouple.Default(), so DateCouple is never null after
        // construction.
        DateCouple = (dateCouple == null) ? DateCouple.Default () : dateCouple;
    }

    /// <summary>
    /// For a value type T, default is stored and counts as valid, e.g. 0 for int. For a reference
    /// type, the value stays invalid.
    /// </summary>
    public DateCoupleValue ()
        : this (default, null)
    {
    }

    public override string ToString ()
    {
        return this.ToString (true);
    }

    public string ToString (bool withTimeSpan)
    {
        if (this.IsValid)
        {
            return this.Value.ToString () + " (" + this.DateCouple.ToString (withTimeSpan) + ")";
        }
        else
        {
            return "-";
        }
    }
}
