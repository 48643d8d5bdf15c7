/*
 * Implements command 1. It reads a one-byte unit code and a float primary variable starting at
 * response byte 1. Only unit code 57 is shown as "Percent"; any other code is marked "Percent?",
 * and the float is still shown. Nothing is decoded when fewer than five bytes come back.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command001 : Command<Command001>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 1;
            Description = "Read Primary Variable";
            CommandValuesOut.Add(new CommandValue() { Name = "PV units code", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Primary variable", Type = "float", Unit = "%" });
        }

        protected override Result AfterExecute()
        {
            var bytes = this.CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 5)
            {
                var str = bytes[0] == 57 ? "Percent" : "Percent?"; // dezimal 57 = 0x39 (HART Units Codes table) - only unit 'Percent' is supported
                CommandValuesOut[0].Value = str;
                var f = HartDLL.BHDrv_PickFloat(0, ref bytes[1], 0);
                CommandValuesOut[1].Value = f.ToString("F");
            }
            return Result.Ok;
        }
    }
}
