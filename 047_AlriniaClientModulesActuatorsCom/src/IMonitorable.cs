/*
 * Asynchronous Init and Uninit pair that implementers such as actuator LEDs provide.
 */
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base
{
    public interface IMonitorable
    {
        #region Methods

        Task Init();

        Task Uninit();
        #endregion
    }
}
