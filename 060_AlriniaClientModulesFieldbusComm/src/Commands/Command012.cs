/*
 * Reads the device message with HART command 12 and decodes it into one text output once at least
 * 24 response bytes are present.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command012:Command<Command012>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 12;
            Description = "Read Message";
            CommandValuesOut.Add(new CommandValue {Name = "Message", Type = "hartasc24"});
        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 24)
            {
                // 32 characters are asked for from the 24-byte field, which comes to 6 bits per
                // character.
                CommandValuesOut[0].Value = StrAsciiFromBytes(ref b[0], 32);
            }
            return Result.Ok;

        }
    }
}
