/*
 * Abstract bridge that puts the Imatic operations on top of the generic serial communication
 * manager, leaving every protocol operation abstract for subclasses to implement against their own
 * request and response types. The constructor passes the streams, frame manager, protocol
 * interpreter and flags to the base class unchanged. It then exposes the base class's ReadInfo and
 * SentInfo byte-array observables through the public ReadObs and WriteObs properties.
 */
using System;
using System.IO;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    public abstract class ImaticCommunicationManager<TRequest,TResponse> 
        : SerialCommunicationManager<TRequest,TResponse>, 
        IImaticCommunicationManager     
        where TRequest : ICommunicationRequest
    {
        public abstract System.Threading.Tasks.Task<LoginResponse> LoginAsync(byte level, string password);

        public abstract System.Threading.Tasks.Task<bool> LogoutAsync();

        public abstract System.Threading.Tasks.Task<byte?> GetCurrentUserLevelAsync();
        
        public abstract ImaticCommunicationManagerType Type { get; }

        /// <summary>
        /// Starts as the base ReadInfo observable; the public setter lets callers swap it without
        /// touching ReadInfo itself.
        /// </summary>
        public IObservable<byte[]> ReadObs { get; set; }
        public IObservable<byte[]> WriteObs { get; set; }

        public abstract System.Threading.Tasks.Task<string> ReadParameterAsync(byte slot,byte index,byte structIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        public abstract System.Threading.Tasks.Task<bool> WriteParameterAsync(string value, byte slot, byte index, byte structIndex = 0, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        public abstract System.Threading.Tasks.Task<bool> TorqueNormDriveAsync(byte direction);
        public abstract System.Threading.Tasks.Task<bool> RestartActuatorAsync();
        
        /// <summary>
        /// By default the manager is sequential, starts running and tags debug output "IcM".
        /// </summary>
        protected ImaticCommunicationManager(Stream inputStream, 
            Stream outputStream, 
            IFrameManager frameManager,
            IProtocolInterpreter<TRequest, TResponse> protocolInterpreter,
            bool isSequential = true, bool running = true, string debugTag = "IcM") 
            : base(inputStream, outputStream, frameManager, protocolInterpreter, isSequential,running,debugTag)
        {
            // These assignments run after the base constructor, so they pick up ReadInfo and
            // SentInfo as the base left them.
            ReadObs = ReadInfo;
            WriteObs = SentInfo;
        }
    }
}
