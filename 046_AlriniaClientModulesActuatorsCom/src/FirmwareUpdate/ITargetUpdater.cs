using System;
using System.Collections.Generic;
using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    /// <summary>
    /// Updater of one kind of board: the device and firmware types it serves, whether it needs the
    /// update communication manager running, and the update itself.
    /// </summary>
    public interface ITargetUpdater
    {
        List<ImaticDeviceType> DeviceTypes { get; }

        List<FirmwareType> FirmwareTypes { get; }

        bool UsesCommunicationManager { get; }

        IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default, bool bSimulate = false);
    }
}
