/*
 * Writes the long tag with HART command 22. The input string fills a fixed 32-byte request, and
 * the 32 bytes echoed in the reply are decoded back into the output.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command022 : Command<Command022>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 22;
            Description = "Write Long Tag";
            CommandValuesIn.Add(new CommandValue { Name = "Long Tag", Type = "S32" });
            CommandValuesOut.Add(new CommandValue { Name = "Long Tag", Type = "S32" });
        }

        protected override Result BeforeExecute()
        {
            // RequestBytesCount is set to 32 whatever the text length, so the full field is always
            // sent.
            StrStringToBytes(CommandValuesIn[0].Value, 32, RequestBytes, 0);
            RequestBytesCount = 32;

            return Result.Ok;

        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 32)
            {
                CommandValuesOut[0].Value = StrStringFromBytes(ref b[0], 32);
            }
            return Result.Ok;
        }
    }
}
