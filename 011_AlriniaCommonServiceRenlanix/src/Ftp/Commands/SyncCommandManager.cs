/*
 * Adds nothing to CommandManager beyond passing the FsmObex to its constructor.
 */
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;

namespace Alrinia.Common.Service.Renlanix.Ftp.Commands
{
    class SyncCommandManager : CommandManager
    { 

        public SyncCommandManager(FsmObex fsmObex)
            : base(fsmObex)
        {
        }
    }
}
