namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands
{
    using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm;

    /// <summary>
    /// No behaviour of its own; it only passes the FSM to CommandManager.
    /// </summary>
    class SyncCommandManager : CommandManager
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="SyncCommandManager"/> class.
        /// </summary>
        /// <param name="fsmObex"></param>
        public SyncCommandManager(FsmObex fsmObex)
            : base(fsmObex)
        {
        }
    }
}
