using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    ///     Class that contains the Move commands 
    /// </summary>
    public class MoveCmdData : ServiceData
    {
        /// <summary>
        /// Persistent object to avoid concurent access
        /// </summary>
        private object _locker;

        /// <summary>
        /// Variable that hold the actuator move action
        /// </summary>
        private MoveDataAction _action;

        /// <summary>
        /// Variable that hold the control unit state
        /// </summary>
        private Ac2LpState _lpState;

        /// <summary>
        /// The constructor method for the move command class
        /// </summary>
        public MoveCmdData()
        {
            // Guards Action and LpState only. AcResult in ServiceData is not locked.
            _locker = new object();
            _lpState = default(Ac2LpState);
            _action = MoveDataAction.None;
        }

        /// <summary>
        /// Property that holds and returns the actuator move action
        /// </summary>
        public MoveDataAction Action
        {
            // Each access is locked on its own, so reading Action and then LpState is not one
            // consistent snapshot.
            get { lock (_locker) { return (_action); } }
            set { lock (_locker) { _action = (value); } }
        }

        /// <summary>
        /// Property that holds and returns the control unit state
        /// </summary>
        public Ac2LpState LpState
        {
            get { lock (_locker) { return (_lpState); } }
            set { lock (_locker) { _lpState = (value); } }
        }
    }
}
