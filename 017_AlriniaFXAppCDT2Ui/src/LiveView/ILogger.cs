/*
 * Contract for a live-view logger. StartAbo and StopAbo are the async calls that start and stop
 * it. The logger exposes four torque warning and error flags for the open and close directions, a
 * flag for MWG presence, and the date range. Each of these has a matching Changed event. Position
 * and torque are supplied as data objects. Separate events report when logging starts, stops or is
 * interrupted, and when a parameter changes.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.FX.App.CDT2.Ui.LiveView
{
    public interface ILogger
    {
        Task StartAbo();
        Task StopAbo();

        event EventHandler TorqueWarningOpenChanged;
        event EventHandler TorqueWarningCloseChanged;
        event EventHandler TorqueErrorCloseChanged;
        event EventHandler TorqueErrorOpenChanged;

        bool TorqueWarningOpen { get; }
        bool TorqueWarningClose { get; }
        bool TorqueErrorClose { get; }
        bool TorqueErrorOpen { get; }

        bool HasMwg { get; }

        /// <summary>
        /// MinDate and MaxDate are nullable, so consumers must handle the case where no date is
        /// present.
        /// </summary>
        DateTime? MinDate { get; }
        DateTime? MaxDate { get; }

        UiDataObject ActualPositionDataObject { get; }
        UiDataObject TorqueDataObject { get; }
            
        event EventHandler HasMwgChanged;
        event EventHandler MinDateChanged;
        event EventHandler MaxDateChanged;

        event EventHandler LoggingStarted;
        event EventHandler LoggingStopped;
        event EventHandler LoggingInterrupted;
        event EventHandler<ServiceEventArgs> ParameterChanged;

        void Dispose();
    }
}
