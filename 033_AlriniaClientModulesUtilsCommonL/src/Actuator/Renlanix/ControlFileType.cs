/*
 * Kinds of control file, numbered from None (0) to device configuration (3).
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    public enum ControlFileType
    {
        None = 0,
        EventLogFile = 1,
        ChartFile = 2,
        DeviceConfigFile = 3
    }
}
