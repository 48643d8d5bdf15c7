/*
 * Result of a TCP connection test. Undefined is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
    public enum TcpConnectionTestResult
    {
        Undefined,
        Ok,
        Nok
    }
}
