/*
 * Writes tag, descriptor and date with HART command 18, packing them into the same 21-byte layout
 * that command 13 reads, and decodes the echoed fields from the reply. Request and response use
 * the same offsets, so a change to one layout must be made in both methods.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command018 : Command<Command018>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 18;
            Description = "Write Tag, Descriptor, Date";
            CommandValuesIn.Add(new CommandValue { Name = "Tag", Type = "hartasc6" });
            CommandValuesIn.Add(new CommandValue { Name = "Descriptor", Type = "hartasc12" });
            CommandValuesIn.Add(new CommandValue { Name = "Date", Type = "date", Unit = "dd-mm-yyyy" });
            CommandValuesOut.Add(new CommandValue { Name = "Tag", Type = "hartasc6" });
            CommandValuesOut.Add(new CommandValue { Name = "Descriptor", Type = "hartasc12" });
            CommandValuesOut.Add(new CommandValue { Name = "Date", Type = "date", Unit = "dd-mm-yyyy" });
        }

        protected override Result BeforeExecute()
        {
            // The tag goes to bytes 0–5 as 8 characters and the descriptor to 6–17 as 16
            // characters. The date takes bytes 18–20, and the request length is fixed at 21.
            StrAsciiToBytes(CommandValuesIn[0].Value, 8, ref RequestBytes[0]);
            StrAsciiToBytes(CommandValuesIn[1].Value, 16, ref RequestBytes[6]);
            StrDateToBytes(CommandValuesIn[2].Value, RequestBytes, 18);
            RequestBytesCount = 21;

            return Result.Ok;
        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            // Outputs are only overwritten when the full 21-byte echo arrived.
            if (CommandInfo.ResponseBytesCount >= 21)
            {
                CommandValuesOut[0].Value = StrAsciiFromBytes(ref b[0], 8);
                CommandValuesOut[1].Value = StrAsciiFromBytes(ref b[6], 16);
                CommandValuesOut[2].Value = StrDateFromBytes(ref b[18]);
            }
            return Result.Ok;
        }
    }
}
