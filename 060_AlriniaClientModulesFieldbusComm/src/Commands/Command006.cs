/*
 * Implements command 6, which writes the polling address and loop current mode. The inputs default
 * to "0" and "1". BeforeExecute converts them into two request bytes, so running the command
 * without changing the inputs sends those defaults. AfterExecute decodes the device's two echoed
 * bytes back into text.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command006 : Command<Command006>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 6;
            Description = "Write Polling Address";
            CommandValuesIn.Add(new CommandValue() { Name = "Polling Adress", Type = "u8", Value="0" });
            CommandValuesIn.Add(new CommandValue() { Name = "Loop Current Mode", Type = "enum", Value="1" });
            CommandValuesOut.Add(new CommandValue() { Name = "Polling Adress", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Loop Current Mode", Type = "enum" });
        }

        protected override Result BeforeExecute()
        {
            LoopCurrentMode eCurrentMode;
            Enums.GetEnum(CommandValuesIn[1].Value, out eCurrentMode);

            // StrToByte turns non-numeric or out-of-range input into 0. The enum value from
            // Enums.GetEnum is sent as its byte value.
            RequestBytes[0] = StrToByte(CommandValuesIn[0].Value);
            RequestBytes[1] = (byte)eCurrentMode;
            RequestBytesCount = 2;
            return Result.Ok;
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
