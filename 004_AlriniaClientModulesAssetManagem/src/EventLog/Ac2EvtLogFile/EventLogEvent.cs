/*
 * Holds one decoded event log entry (its position, region, timestamp, class and code ids and
 * parameter words) and gives it value equality. Equals, GetHashCode and both operators agree on
 * one field set: ReadOnly, TimeStamp, EvtClassId, EvtCodeId and the Parameter contents, leaving
 * Index and RegionIndex out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile
{
  public class EventLogEvent
  {
    public int Index { get; set; }
    public bool ReadOnly { get; set; }
    public int RegionIndex { get; set; }
    public DateTime TimeStamp { get; set; }

    public ushort EvtClassId { get; set; }
    public ushort EvtCodeId { get; set; }

    public ushort[] Parameter { get; set; }

    /// <summary>
    /// Because Index and RegionIndex are skipped, two entries read from different positions or
    /// regions still compare equal when their content matches.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (ReferenceEquals(obj, this))
        return true;

      if (!(obj is EventLogEvent other))
        return false;

      if (ReadOnly != other.ReadOnly)
        return false;

      if (!Equals(TimeStamp, other.TimeStamp))
        return false;

      if (!Equals(EvtClassId, other.EvtClassId))
        return false;

      if (!Equals(EvtCodeId, other.EvtCodeId))
        return false;

      if (Parameter.Length != other.Parameter.Length)
        return false;

      // Reached only once both lengths match, so other.Parameter[ii] stays in range; for example
      // {1,2} against {1,3} differs at index 1 and returns false.
      if (Parameter.Where((t, ii) => t != other.Parameter[ii]).Any())
        return false;

      return true;
    }

    public override int GetHashCode()
    {
      // Hash covers the same fields as Equals; the array is hashed by content.
      int hash = unchecked((((-1599641495 * -1521134295 + ReadOnly.GetHashCode()) * -1521134295 + TimeStamp.GetHashCode()) * -1521134295 + EvtClassId.GetHashCode()) * -1521134295 + EvtCodeId.GetHashCode());
      if (Parameter != null)
        foreach (var p in Parameter)
          hash = unchecked(hash * -1521134295 + p.GetHashCode());
      return hash;
    }

    public static bool operator ==(EventLogEvent x, EventLogEvent y)
    {
      // Two nulls are equal and a null left side with a non-null right is unequal; a non-null left
      // goes to Equals, whose is-pattern returns false for a null right.
      if (ReferenceEquals(y, null) && ReferenceEquals(x, null))
        return true;
      if (ReferenceEquals(x, null))
        return false;
      return x.Equals(y);
    }

    public static bool operator !=(EventLogEvent x, EventLogEvent y)
    {
      return !(x == y);
    }
  }
}
