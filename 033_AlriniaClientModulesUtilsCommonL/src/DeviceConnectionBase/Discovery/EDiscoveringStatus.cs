namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery
{
    /// <summary>
    /// State of a device within a search; None is the state of a device no search has touched.
    /// </summary>
    public enum EDiscoveringStatus
    {
        None = 0,
        Unknown,
        NotStarted,
        New,
        Next,
        Found,
        Discovered,
        DiscoveringDone,
        Updated,
        Gone,
        NotFound,
        DeviceNotFound,
        NotVisible,
        NotVisibleButKnown,
        VisibleAndKnown,
        VisibleAndKnownConnected,
        Known,
        Base,
        Bonded,
        Fixed,
        Suggested,
        Paired,
        Unpaired,
        Connected,
        SelectedForConnect,
        MetExistingCachedDevice,
        MetExistingCachedDeviceToBeUpdated,
        MetNewDeviceToBeCached,
        MetSavedDevice
    }
}
