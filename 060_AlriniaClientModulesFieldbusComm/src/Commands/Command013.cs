/*
 * Reads tag, descriptor and date with HART command 13, decoding them from fixed offsets of a
 * 21-byte reply. A shorter reply leaves the outputs unchanged.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command013:Command<Command013>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 13;
            Description = "Read Tag, Descriptor, Date";
            CommandValuesOut.Add(new CommandValue {Name = "Tag", Type = "hartasc6"});
            CommandValuesOut.Add(new CommandValue {Name = "Descriptor", Type = "hartasc12"});
            CommandValuesOut.Add(new CommandValue {Name = "Date", Type = "date", Unit = "dd-mm-yyyy"});
        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 21)
            {
                // The tag is bytes 0–5 (8 characters) and the descriptor bytes 6–17 (16
                // characters), again 6 bits per character. The date takes the last three bytes,
                // 18–20.
                CommandValuesOut[0].Value = StrAsciiFromBytes(ref b[0], 8);
                CommandValuesOut[1].Value = StrAsciiFromBytes(ref b[6], 16);
                CommandValuesOut[2].Value = StrDateFromBytes(ref b[18]);
            }

            return Result.Ok;
        }
    }
}
