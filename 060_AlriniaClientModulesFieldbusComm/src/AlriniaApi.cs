/*
 * Wraps the shared HartApi singleton for drive commands. CmdReadParameterAsync runs HART command
 * 160 through Command<Command160>, and completion events from HartApi reach this object's
 * subscribers only when the singleton's current command id is 160.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class AlriniaApi
    {
        public HartApi HartApi => HartApi.Instance;

        public event EventHandler<HartCoreEventArgs> CommandCompletedEvent;

        public AlriniaApi()
        {
            // The handler is attached in the constructor and never detached, so the singleton
            // keeps every AlriniaApi instance reachable.
            HartApi.CommandCompletedEvent += HartApi_CommandCompletedEvent;
        }

        #region  ------------------------ Drive commands ------------------------------------------

        public async Task<Result> CmdReadParameterAsync(int parameterId)
        {
           return await Command<Command160>.Instance.ExecuteAsync(parameterId);
            
        }

        #endregion


        private void HartApi_CommandCompletedEvent(object sender, HartCoreEventArgs e)
        {
            // The filter reads HartApi.CommandInfo at the moment the event fires, not
            // e.CommandInfo.
            if (HartApi.CommandInfo.CommandId == 160)
            {
                CommandCompletedEvent?.Invoke(this, e);
            }
        }
    }
}
