/*
 * Implements command 2. It decodes two consecutive floats, the loop current at bytes 0–3 and the
 * percent of range at bytes 4–7. Both outputs start as empty strings and keep their last values
 * when the response is shorter than eight bytes, since AfterExecute still returns Ok.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command002 : Command<Command002>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 2;
            Description = "Read Loop Current and Percent of Range";
            CommandValuesOut.Add(new CommandValue() { Name = "PV Loop Current", Type = "float", Unit="mA", Value=string.Empty });
            CommandValuesOut.Add(new CommandValue() { Name = "PV Percent of Range", Type = "float", Unit = "%", Value = string.Empty });
        }

        protected override Result AfterExecute()
        {
            var bytes = this.CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 8)
            {
                var f = HartDLL.BHDrv_PickFloat(0, ref bytes[0], 0);
                CommandValuesOut[0].Value = f.ToString("F");
                f = HartDLL.BHDrv_PickFloat(0, ref bytes[4], 0);
                CommandValuesOut[1].Value = f.ToString("F");
            }
            return Result.Ok;
        }
    }
}
