/*
 * Implements command 7. It sends no request data, because RequestBytesCount stays 0 from
 * BaseExecuteAsync. It decodes the polling address byte and the loop current mode byte. The mode
 * is shown as its LoopCurrentMode text, and the outputs keep their previous values when fewer than
 * two bytes are returned.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command007 : Command<Command007>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 7;
            Description = "Read Loop Configuration";
            CommandValuesOut.Add(new CommandValue() { Name = "Polling Adress", Type = "u8", Value = string.Empty });
            CommandValuesOut.Add(new CommandValue() { Name = "Loop Current Mode", Type = "enum",  EnumType = typeof(LoopCurrentMode), Value = string.Empty });
        }

        protected override Result AfterExecute()
        {
            var bytes = this.CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 2)
            {
                byte polAddr = bytes[0];
                CommandValuesOut[0].Value = polAddr.ToString();
                CommandValuesOut[1].Value = Enums.GetEnumText<LoopCurrentMode>(bytes[1]);
            }
            return Result.Ok;
        }
    }
}
