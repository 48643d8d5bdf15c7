/*
 * Describes one error type found in the log: how often it occurred, its translatable text, and
 * when it was last seen.
 */
using System;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models
{
  public class EventLogError
  {
    public DateTime LastOccurrence { get; set; }

    public uint Count { get; set; }
    public TranslatableString Text { get; set; }

    public string ObjectId { get; set; }

    public EventLogError(DateTime lastOccurrence, uint count, TranslatableString text)
    {
      LastOccurrence = lastOccurrence;
      Count = count;
      Text = text;
      // ObjectId is taken from the text's resource key, so text must not be null.
      ObjectId = text.ResourceKey;
    }

    public override string ToString()
    {
      // A count of 3 gives a string that starts with " 3x "; the date uses the general "G" format.
      return string.Format(" {0}x {1} ({2:G})", Count, Text, LastOccurrence);
    }

    public string ToString(string dateFormat)
    {
      return string.Format(" {0}x {1} ({2})", Count, Text, LastOccurrence.ToString(dateFormat));
    }
  }
}
