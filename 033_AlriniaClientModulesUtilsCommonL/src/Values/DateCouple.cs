namespace Alrinia.Client.Modules.Utils.Common.Logic.Values;

using System;

/// <summary>
/// Kapselt ein Paar von Datums- und Zeitangaben (Beginn und Ende einer Periode).
/// </summary>
public class DateCouple : IEquatable<DateCouple>
    {
    #region Properties

    public DateTime StartDate { get; private set; }

    public DateTime EndDate { get; private set; }

    public TimeSpan TimeSpan { get { return this.EndDate - this.StartDate; } }

    #endregion

    #region Constructor

    /// <summary>
    /// Private, so instances come only from Create and Default.
    /// </summary>
    private DateCouple ()
    {
    }

    #endregion

    #region IEquatable<DateCouple> Members

    /// <summary>
    /// Compares ticks only. DateTime.Equals ignores Kind, so a local and a UTC value with equal
    /// ticks count as equal.
    /// </summary>
    public bool Equals (DateCouple other)
    {
        if (ReferenceEquals (other, null))
        {
            return false;
        }

        if (ReferenceEquals (this, other))
        {
            return true;
        }

        return this.StartDate.Equals (other.StartDate) && EndDate.Equals (other.EndDate);
    }

    #endregion

    #region Overrides of Equals and GetHashCode

    public override bool Equals (object obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (ReferenceEquals (this, obj))
        {
            return true;
        }
        // Requires an exact type match, so an instance of a derived type never equals a
        // DateCouple.
        if (obj.GetType () != this.GetType ())
        {
            return false;
        }
        return Equals ((DateCouple) obj);
    }

    public override int GetHashCode ()
    {
        unchecked
        {
            // unchecked lets the multiply by 397 wrap on overflow instead of throwing in a checked
            // build.
            return (this.StartDate.GetHashCode () * 397 ^ this.EndDate.GetHashCode ());
        }
    }

    #endregion

    #region Operators

    public static bool operator == (DateCouple left, DateCouple right)
    {
        // object.Equals handles null on either side, then calls the Equals(object) override.
        return Equals (left, right);
    }

    public static bool operator != (DateCouple left, DateCouple right)
    {
        return !Equals (left, right);
    }

    #endregion

    #region Factory methods

    /// <summary>
    /// Erzeugt ein DateCouple-Objekt.
    /// </summary>
    /// <remarks>gibt null zurück, wenn das Startdatum größer als das Enddatum ist.</remarks>
    public static DateCouple Create (DateTime startDate, DateTime endDate)
    {
        // Equal dates are accepted and give a zero TimeSpan. Only a start after the end yields
        // null, which callers must handle.
        if (startDate > endDate)
        {
            return null;
        }
        return new DateCouple ()
        {
            StartDate = startDate,
            EndDate = endDate
        };
    }

    /// <summary>
    /// Legt Startdatum und Enddatum auf <see cref="DateTime.MinValue"/>.
    /// </summary>
    public static DateCouple Default ()
    {
        return new DateCouple ();
    }

    #endregion

    #region Overrides of ToString

    public override string ToString ()
    {
        return this.ToString (true);
    }

    /// <summary>
    /// Erzeugt eine String-Repräsentierung des Objekts.
    /// </summary>
    /// <param name="withTimeSpan">Gibt an, ob ienstatt der durch das aktuelle Objekt dargestellte DateCouple auch
    /// die Differenz zwischen Beginn und Ende ausgegeben werden soll (true) oder nicht (false).</param>
    public string ToString (bool withTimeSpan)
    {
        // "s" is the culture-independent sortable pattern yyyy-MM-ddTHH:mm:ss.
        var buildString = string.Format ("{0:s} - {1:s}", this.StartDate, this.EndDate);
        if (withTimeSpan)
        {
            // A span of 1 day, 2 h, 3 min and 4 s appends ", TS:1.02:03:04".
            buildString = buildString + ", TS:" + this.TimeSpan.ToString ();
        }
        return buildString;
    }

    #endregion
}
