/*
 * An abstract base for updaters that each serve particular device and firmware types. A subclass
 * runs Update and reports messages to the user interface through a subject it shares with
 * subscribers.
 */
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate
{
    public abstract class TargetUpdaterBase : ITargetUpdater
    {
        public abstract List<ImaticDeviceType> DeviceTypes { get; }
        public abstract List<FirmwareType> FirmwareTypes { get; }
        public abstract bool UsesCommunicationManager { get; }

        protected TargetUpdaterBase()
        {
            // Created in the constructor so that subscribers can attach before Update runs.
            ToUserInterfaceLoggedObs = new Subject<LogEventArgs>();
        }

        public Subject<LogEventArgs> ToUserInterfaceLoggedObs { get; }

        /// <summary>
        /// Emits synchronously to current subscribers; a plain Subject does not replay, so messages
        /// sent before anyone subscribes are lost.
        /// </summary>
        protected virtual void LogToUserInterface(string log, MessageType messageType = MessageType.Info)
        {
            var logEventArgs = new LogEventArgs(log, messageType);
            ToUserInterfaceLoggedObs.OnNext(logEventArgs);
        }

        public abstract System.IObservable<UpdateProgress> Update(string file, CancellationToken cancellationToken = default, bool bSimulate = false);
    }
}
