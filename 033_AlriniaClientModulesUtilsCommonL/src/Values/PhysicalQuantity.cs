namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

using System;
using System.Globalization;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

/// <summary>
/// Kapselt einen physikalischen Messgröße mit Einheiten.
/// </summary>
public class PhysicalQuantity<T> : ValidateableValue<T>
        where T : struct
{
    #region Properties

    /// <summary>
    /// Appended after one space by ToString(true), e.g. "12.5 kg".
    /// </summary>
    public string Unit { get; set; }

    /// <summary>
    /// Maximaler Wert, wenn die Messgröße begrenzt ist, ansonsten der Standardwert.
    /// </summary>
    public T MaxValue { get; set; }

    /// <summary>
    /// Minimaler Wert, wenn die Messgröße begrenzt ist, ansonsten der Standardwert.
    /// </summary>
    public T MinValue { get; set; }

    /// <summary>
    /// Gibt an, ob Double-Werte, die außerhalb der Intervallgrenzen (Min-/MaxValue) liegen, auf den unteren bzw. oberen abgeschnitten werden sollen.
    /// </summary>
    public bool Truncate { private get; set; }

    #endregion

    #region Constructors

    public PhysicalQuantity (T value, string name, string unit)
        : base (value, name)
    {
        this.Unit = unit;
    }

    public PhysicalQuantity (T value, string name)
        : base (value, name)
    {
    }

    public PhysicalQuantity (T value)
        : base (value)
    {
    }

    public PhysicalQuantity ()
        : base ()
    {
    }

    public PhysicalQuantity (T value, string name, string unit, T minValue, T maxValue)
        : this (value, name, unit)
    {
        this.MinValue = minValue;
        this.MaxValue = maxValue;
    }

    #endregion

    #region Overrides of Object

    public override string ToString ()
    {
        if (!this.IsValid)
        {
            return "-";
        }

        object calimpotateValue = this.Value;

        // Truncate, MinValue and MaxValue are only consulted when T is double. For other T, they
        // do not affect the output.
        if (typeof (T) == typeof (double))
        {
            var value = (double) calimpotateValue;
            if (this.Truncate)
            {
                // The (double)(object) casts unbox, which only works because T is known to be
                // double here.
                value = DoubleHelper.Truncate (value, (double) (object) this.MinValue, (double) (object) this.MaxValue);
            }
            calimpotateValue = value;
        }

        IFormattable formattableValue = calimpotateValue as IFormattable;

        // The pattern is applied with the current culture, so the decimal separator follows the
        // user's settings. Without a pattern, plain ToString() is used.
        if (formattableValue != null && !string.IsNullOrEmpty (this.FormatPattern))
        {
            return formattableValue.ToString (this.FormatPattern, CultureInfo.CurrentCulture);
        }

        return calimpotateValue.ToString ();
    }

    public string ToString (bool withUnit)
    {
        if (!this.IsValid)
        {
            return "-";
        }
        if (withUnit)
        {
            return ToString () + " " + this.Unit;
        }

        return ToString ();
    }

    #endregion
}
