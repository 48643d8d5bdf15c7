using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    /// <summary>
    /// Contract for one communication manager, covering login, parameter access and drive.
    /// </summary>
    public partial interface IImaticCommunicationManager : IDisposable, IResumableCommunicationManager
    {
        /// <summary>
        /// Raw byte streams read and written on the link.
        /// </summary>
        IObservable<byte[]> ReadObs { get; set; }
        IObservable<byte[]> WriteObs { get; set; }

        /// <summary>
        /// True while the manager runs (not paused); communication errors as they happen.
        /// </summary>
        IObservable<bool> IsRunningObs { get; }
        IObservable<CommunicationErrorEventArgs> CommunicationErrorObs { get; }
    }
}
