/*
 * Describes one motor run: its start time, its duration, its direction, and whether it counted as
 * a valid motor start.
 */
using System;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models
{
  public class RunBundle
  {
    public bool ValidMotorStart { get; set; }

    public TimeSpan RunnigTime { get; set; } = TimeSpan.Zero;
    public MoveDirection MoveDirection { get; set; }
    public DateTime StartTimeStamp { get; set; }

    /// <summary>
    /// Derived, not stored: a start time plus a 90-second running time gives an end 90 seconds
    /// later.
    /// </summary>
    public DateTime EndTimeStamp => StartTimeStamp + RunnigTime;

    public override string ToString()
    {
      return $"TimeStamp: {StartTimeStamp} TS: {RunnigTime} Dir: {MoveDirection}";
    }
  }
}
