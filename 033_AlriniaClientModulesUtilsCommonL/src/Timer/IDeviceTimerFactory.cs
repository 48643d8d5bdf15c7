namespace Alrinia.Client.Modules.Utils.Common.Logic.Timer
{
    /// <summary>
    /// Creates the platform's <see cref="IDeviceTimer"/>s.
    /// </summary>
    public interface IDeviceTimerFactory
    {
        IDeviceTimer Create();
    }
}
