/*
 * Contract for an actuator clock: a stream of its date and time, a one-off read that may yield
 * null, and a set that reports success.
 */
using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorDateTime
{
    public interface IDateTimeService
    {

        #region Properties and Indexers

        IObservable<DateTime> CurrentDateTime { get; }
        #endregion

        #region Methods

        Task<DateTime?> ReadCurrentDateTime();

        Task<bool> SetDateTime(DateTime time);
        #endregion

    }
}
