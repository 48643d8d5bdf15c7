/*
 * Immutable base for a service outcome: an error flag, a communication error id, a cancel flag and
 * a byte result, all set once through the protected constructor by a subclass.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;


namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Services.ServiceContext
{
    public abstract class ServiceContext
    {
        #region Properties

        public bool HasError { get; }

        public CommunicationError ErrorId { get; }

        public bool IsCancelled { get; }

        public byte Result { get; }

        #endregion

        protected ServiceContext(bool error, bool cancelled, CommunicationError errorId, byte result)
        {
            HasError = error;
            IsCancelled = cancelled;
            ErrorId = errorId;
            Result = result;
        }
    }
}
