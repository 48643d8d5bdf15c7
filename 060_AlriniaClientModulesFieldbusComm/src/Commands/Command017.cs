/*
 * Writes the device message with HART command 17 and shows the message the device echoes back,
 * using the same 24-byte packed layout that command 12 reads.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command017 : Command<Command017>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 17;
            Description = "Write Message";
            CommandValuesIn.Add(new CommandValue { Name = "Message", Type = "hartasc24" });
            CommandValuesOut.Add(new CommandValue { Name = "Message", Type = "hartasc24" });
        }

        protected override Result BeforeExecute()
        {
            // The input text is packed as 32 characters into request bytes 0–23, and the request
            // length is fixed at 24.
            StrAsciiToBytes(CommandValuesIn[0].Value, 32, ref RequestBytes[0]);
            RequestBytesCount = 24;

            return Result.Ok;

        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 24)
            {
                CommandValuesOut[0].Value = StrAsciiFromBytes(ref b[0], 32);
            }
            return Result.Ok;
        }
    }
}
