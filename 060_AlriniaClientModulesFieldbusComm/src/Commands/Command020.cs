/*
 * Reads the long tag with HART command 20, decoding bytes 0–31 as a 32-byte string when the reply
 * holds at least 32 bytes. Shorter replies leave the output as it was.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command020 : Command<Command020>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 20;
            Description = "Read Long Tag";
            CommandValuesOut.Add(new CommandValue { Name = "Long Tag", Type = "s32" });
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
