namespace Alrinia.Common.Service.Renlanix.Monitoring
{
  /// <summary>The monitoring info class.</summary>
  internal class MonitoringInfo
  {
    /// <summary>Initializes a new instance of the <see cref="MonitoringInfo"/> class.</summary>
    /// <param name="nrMonitorings">The nr monitorings.</param>
    public MonitoringInfo(uint nrMonitorings)
    {
      // The service removes the entry when the last monitoring ends, instead of letting this count
      // drop to 0.
      NumberOfMonitorings = nrMonitorings;
    }

    /// <summary>Gets or sets the number of monitorings.</summary>
    /// <value>The number of monitorings.</value>
    public uint NumberOfMonitorings { get; set; }
  }
}
