using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using System;
using Alrinia.Common.Service.Renlanix.Ftp.Commands;
using Alrinia.Common.Service.Renlanix.Ftp.Fsm;

namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// Simple factory for commands
    /// </summary>
    public static class ObexFactory
    {
        /// <summary>
        /// Creates a command manager for the AC firmware
        /// </summary>
        /// <param name="obexCom">OBEX com object</param>
        /// <returns></returns>
        public static ICommandManager CreateManager(IObexCom obexCom)
        {
            // Checked before FsmObex is dereferenced below.
            if (obexCom == null)
            {
                throw new ArgumentNullException("obexCom");
            }
            var acCmdManager = new CommandManager(obexCom.FsmObex);
            // Hooks the FSM's writer to WriteTelToAc for any IObexCom passed in. For ObexCom this
            // repeats the constructor's assignment.
            obexCom.FsmObex.AcWriter = obexCom.WriteTelToAc;
            return acCmdManager;
        }
    }

}
