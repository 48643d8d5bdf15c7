using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Firmware update of an Imatic actuator: Update runs the update of one board and reports its
    /// progress from 0 to 1; the board list comes from GetConnectedHardwareAsync.
    /// </summary>
    public interface IImaticFirmwareUpdateManager : IDisposable
    {
        IObservable<UpdateProgress> Update(string file, ImaticDeviceType deviceType, FirmwareType firmwareType,
            CancellationToken ct = default, bool bSimulate = false);

        Task<List<ConnectedHardware>> GetConnectedHardwareAsync(CancellationToken ct = default);

        IObservable<byte[]> ReadObs { get; }

        IObservable<byte[]> WriteObs { get; }

        IObservable<LogEventArgs> ToUserInterfaceLoggedObs { get; }
    }
}
