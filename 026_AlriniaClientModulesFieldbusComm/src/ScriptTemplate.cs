/*
 * Minimal script: Main sets OutputValue to the input plus 100, writes a debug line and status
 * messages, waits one second and reports that it is done.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script
{

    public class ScriptTemplate : ScriptModel
    {
        public async Task Main(int value)
        {
            // For example, Main(5) gives OutputValue 105.
            OutputValue = value + 100;
            DebugWrite("Warte ...", "Main");
            SendMessage("Waiting () ...");
            try
            {
                // Start cyclic operation
                SendMessage("Zyklischen Ablauf starten ...");
            }
            catch (Exception ex)
            {
                AddError(ScriptErrorId.RuntimeError, ex);
            }
            // Outside the try, so the one-second wait and "Fertig!" also run after a recorded
            // error.
            await Task.Delay(1000);
            SendMessage("Fertig!");
        }
    }
}
