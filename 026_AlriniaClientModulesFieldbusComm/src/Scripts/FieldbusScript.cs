/*
 * Builds its own fieldbus connection from settings made in the constructor, puts the device into
 * cyclic operation and runs the open and close pulse tests. Main differs from the demo script
 * mainly by creating the fieldbus in InitAsync and disposing it in finally. Errors are recorded,
 * not thrown. Every test step stops early when the device is not cyclic or the run is cancelled.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;


//#Signature = FB2305

// Runtestskript für Steuerung ohne/mit Feldbus-Stick beim Entwickler-Testen

//#Assembly = System.Runtime.Serialization
//#Assembly = System.ComponentModel.Primitives


namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Scripts
{
    public class FieldbusScript : ScriptFieldbusModel
    {
        public FieldbusScript() : base()
        {
            // The later assignments replace these Testbus values, so the instance ends up set for
            // ModbusRtu on COM4 with device address "2".
            FieldbusType = FieldbusType.Testbus;
            AdapterName = "Ethernet 2";
            DeviceAddress = "192.168.0.4";
            FieldbusType = FieldbusType.ModbusRtu;
            AdapterName = "COM4";
            DeviceAddress = "2";
            IsLanguageGerman = true;
            // Switches on reading values back from the device.
            EnableReadDeviceValues = true;
            LogFilePath = @"";
        }



        public async Task Main()
        {
            try
            {
                await InitAsync();
                await Test1Async();
                await Test2Async();

                SendMessage("Fahrtest beenden, Steuerung trennen ...");
                // Reached only when no earlier step threw. After a failure the device is not
                // switched off here.
                await SetDeviceToOff();
            }
            catch (Exception ex)
            {
                AddError(ScriptErrorId.RuntimeError, ex);
            }
            finally
            {
                // In finally, so the connection made in InitAsync is released even after an error
                // or a cancelled test.
                DisposeFieldbus();
                SendMessage("Fahrtest Fertig!");
            }
        }


        // Private Methods

        async Task InitAsync()
        {
            SendMessage("Fahrtest Initialisierung");
            // The fieldbus must exist before SetDeviceToOperate, and before the tests touch
            // OutOpen and OutClose.
            await CreateFieldbusAsync();

            SendMessage("Steuerung in den zyklischen Operationsmodus setzen ...");
            await SetDeviceToOperate();
        }

        async Task Test1Async()
        {
            if (!CheckIfValid(1, "Fahrtest 1"))
                return;

            if (!await WaitAsync(3000))
                return;

            // Opening pulse: 1 for 4 s, then 0, then 1 s of rest. A failed wait leaves the output
            // unchanged.
            OutOpen.Value = 1;
            if (!await WaitAsync(4000))
                return;

            OutOpen.Value = 0;
            await WaitAsync(1000);
        }

        async Task Test2Async()
        {
            if (!CheckIfValid(2, "Fahrtest 2"))
                return;

            if (!await WaitAsync(3000))
                return;

            // Closing pulse: 1 for 3 s, then 0, then 1 s of rest.
            OutClose.Value = 1;
            if (!await WaitAsync(3000))
                return;

            OutClose.Value = 0;
            await WaitAsync(1000);
        }

        bool CheckIfValid(int testId, string description)
        {
            SendMessage("[" + testId + "] " + description);
            // True only in cyclic mode with no cancel request. The heading is sent either way.
            return IsDeviceInCyclicMode && !IsCanceled;
        }
    }
}
