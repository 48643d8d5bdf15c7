/*
 * Counts from 1 to the given value at half-second steps, writing a debug line and passing the
 * counter to MessageCallback each time. OutputValue is set to ten times the input beforehand. The
 * //#Assembly header line has no space before '=', which CompileCode's split on '=' still accepts.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Models;

//#Signature = LOOP@
//#Assembly= mscorlib.dll

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Script.Scripts
{
    public class LoopScript : ScriptModel
    {
        public async Task Main(int value)
        {
            // For example, Main(3) gives OutputValue 30, then runs three iterations of about 0.5 s
            // each.
            OutputValue = value * 10;
            DebugWrite("Script Loop - Counter = " + value, "Main");

            // A value of 0 or less skips the loop. A cancel request ends the loop before the next
            // iteration.
            for (int i = 1; i <= value && !IsCanceled; i++)
            {
                DebugWrite("Loop " + i, "Main");
                await Task.Delay(500);
                // The callback gets the script itself and the current counter, 1 up to value.
                MessageCallback.Invoke(this, i);
            }
        }
    }
}
