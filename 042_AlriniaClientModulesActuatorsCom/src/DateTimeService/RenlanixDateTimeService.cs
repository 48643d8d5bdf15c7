using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorDateTime;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DateTimeService
{
    /// <summary>
    /// Reads and sets the real time clock of a Renlanix actuator through its read/write RTC
    /// services. CurrentDateTime replays the last time read from or accepted by the device.
    /// </summary>
    public class RenlanixDateTimeService : IDateTimeService
    {
        private readonly RenlanixCommunicationManager _communicationManager;
        private readonly ReplaySubject<DateTime> _currentDateTime = new ReplaySubject<DateTime>(1);

        public RenlanixDateTimeService(RenlanixCommunicationManager communicationManager)
        {
            _communicationManager = communicationManager;
        }

        public IObservable<DateTime> CurrentDateTime => _currentDateTime.AsObservable();

        /// <summary>
        /// Null when the device does not answer, answers with an error or with another response.
        /// </summary>
        public async Task<DateTime?> ReadCurrentDateTime()
        {
            var response = await _communicationManager.SendAsync(new RequestReadRtc());
            if (response is not ResponseReadRtc rtc || rtc.HasError)
            {
                return null;
            }

            _currentDateTime.OnNext(rtc.RtcValue);
            return rtc.RtcValue;
        }

        public async Task<bool> SetDateTime(DateTime time)
        {
            var response = await _communicationManager.SendAsync(new RequestWriteRtc(time));
            if (response == null || response.HasError)
            {
                return false;
            }

            _currentDateTime.OnNext(time);
            return true;
        }
    }
}
