/*
 * Counts how often one source object has asked to monitor a data object; the comparer treats two
 * entries as equal when they hold the same source.
 */
using System.Collections.Generic;

namespace Alrinia.Common.Service.Renlanix.Monitoring
{
  internal class CallerInfo
  {
    public object Id { get; set; }

    public int NumberOfCalls { get; set; }
  }

  internal class CallerInfoComparer : IEqualityComparer<CallerInfo>
  {
    /// <inheritdoc />
    public bool Equals(CallerInfo x, CallerInfo y)
    {
      if (ReferenceEquals(x, y))
        return true;

      if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
        return false;

      // Id is typed object, so == compares references: entries match only when they hold the same
      // source instance.
      return x.Id == y.Id;
    }

    /// <inheritdoc />
    public int GetHashCode(CallerInfo callerInfo)
    {
      if (ReferenceEquals(callerInfo, null))
        return 0;

      return callerInfo.Id != null
        ? callerInfo.Id.GetHashCode()
        : 0;
    }
  }
}
