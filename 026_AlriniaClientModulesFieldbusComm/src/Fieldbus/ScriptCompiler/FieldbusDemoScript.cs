/*
 * Runs a scripted drive test on a fieldbus device: Main binds the device, switches it into cyclic
 * operation, runs two timed output tests and switches it off at the end. ScriptHelper compiles
 * such files and creates the class by namespace plus file name, here
 * Fieldbus.ScriptCompiler.FieldbusDemoScript, so class and file names must match. Failures are
 * recorded through AddError instead of propagating, and IsCanceled is checked between steps.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;

//#Signature = FB2305

// Runtestskript für Steuerung ohne/mit Feldbus-Stick beim Entwickler-Testen

//#Assembly = System.Runtime.Serialization
//#Assembly = System.ComponentModel.Primitives
//#Assembly = Alrinia.Client.Modules.Fieldbus.Common.Logic

namespace Fieldbus.ScriptCompiler
{
    public class FieldbusDemoScript : ScriptFieldbusModel
    {
        public FieldbusDemoScript() : base()
        { }

        public async Task Main(IDevice device)
        {
            try
            {
                // TakeDevice has to run first, since InitAsync already reads Device.Name and
                // Device.Address.
                TakeDevice(device);

                await InitAsync().ConfigureAwait(true);
                await Test1Async().ConfigureAwait(true);
                await Test2Async().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                AddError(ScriptErrorId.RuntimeError, ex);
            }
            finally
            {
                // The inner try keeps a failure in SetDeviceToOff inside the finally block; it is
                // recorded and the closing message is still sent.
                try
                {
                    SendMessage("Fahrtest beenden, Steuerung trennen ...");
                    await SetDeviceToOff().ConfigureAwait(true);
                }
                catch (Exception ex)
                {
                    AddError(ScriptErrorId.RuntimeError, ex);
                }
                SendMessage("Fahrtest Fertig!");
            }
        }


        // Private Methods

        async Task InitAsync()
        {
            SendMessage("Fahrtest Initialisierung");
            SendMessage("Device = " + Device.Name + ", Addr = " + Device.Address);
            SendMessage("Steuerung in den zyklischen Operationsmodus setzen ...");
            // After operate mode is set, up to five one-second rounds follow, about 5 s, ending
            // early once IsCanceled is set.
            await SetDeviceToOperate().ConfigureAwait(true);
            // Loop
            for (int i = 1; i <= 5 && !IsCanceled; i++)
            {
                SendMessage("Loop " + i);
                await Task.Delay(1000).ConfigureAwait(true);
            }
        }

        async Task Test1Async()
        {
            // Each step goes on only while WaitAsync returns true; on false the test returns at
            // once, so a set output is left for Main's SetDeviceToOff. Timing: 3 s pause, OutOpen
            // high for 4 s, then low and 1 s to settle.
            if (!CheckIfValid(1, "Fahrtest 1"))
                return;

            if (!await WaitAsync(3000).ConfigureAwait(true))
                return;

            OutOpen.Value = 1;
            if (!await WaitAsync(4000).ConfigureAwait(true))
                return;

            OutOpen.Value = 0;
            await WaitAsync(1000).ConfigureAwait(true);
        }

        async Task Test2Async()
        {
            if (!CheckIfValid(2, "Fahrtest 2"))
                return;

            if (!await WaitAsync(3000).ConfigureAwait(true))
                return;

            // Same pattern as Test1Async, with OutClose held high for 3 s.
            OutClose.Value = 1;
            if (!await WaitAsync(3000).ConfigureAwait(true))
                return;

            OutClose.Value = 0;
            await WaitAsync(1000).ConfigureAwait(true);
        }

        bool CheckIfValid(int testId, string description)
        {
            SendMessage("[" + testId + "] " + description);
            // The message is sent even when the test is skipped; true only in cyclic mode without
            // a cancel.
            return IsDeviceInCyclicMode && !IsCanceled;
        }
    }
}
