/*
 * Holds a device's primary and secondary addresses and whether it was found.
 */
namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector;

public class ConnectedDevice
{
    public string PrimaryAddress { get; set; }
    public string SecondaryAddress { get; set; }
    
    public bool Found { get; set; }
}
