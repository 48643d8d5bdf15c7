/*
 * Requests a number of input bytes with a one-byte request and copies each byte of the reply into
 * its own output. Init defines one count input and 32 byte outputs. BeforeExecute sends the count
 * as given, and AfterExecute fills the outputs by position from the response.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command130: Command<Command130>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 130;
            Description = "Read Input Data (Fieldbus)";
            // The preset of 32 matches the number of byte outputs below. Larger counts are still
            // sent, but bytes beyond index 31 are never shown.
            CommandValuesIn.Add(new CommandValue { Name = "Number of Input Bytes", Type = "u8" , Value="32"});

            // Output i holds response byte i, so these entries must keep this order; adding
            // outputs here lets AfterExecute show more bytes.
            CommandValuesOut.Add(new CommandValue {Name = "Byte 0", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 1", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 2", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 3", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 4", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 5", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 6", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 7", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 8", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 9", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 10", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 11", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 12", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 13", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 14", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 15", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 16", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 17", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 18", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 19", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 20", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 21", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 22", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 23", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 24", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 25", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 26", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 27", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 28", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 29", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 30", Type = "u8"});
            CommandValuesOut.Add(new CommandValue {Name = "Byte 31", Type = "u8"});
        }

        protected override Result BeforeExecute()
        {
            // The count is converted without any range check and travels as the request's only
            // byte.
            RequestBytes[0] = StrToByte(CommandValuesIn[0].Value);
            RequestBytesCount = 1;
            
            return Result.Ok;

        }

        protected override Result AfterExecute()
        {
            // Reading is bounded by ResponseBytesCount rather than the buffer's length, so buffer
            // bytes past the received count are not shown.
            var b = CommandInfo.ResponseBytes;
            // Each received byte, up to the number of outputs, fills the output with the same index.
            // Outputs past the response length keep their previous values.
            for (var i = 0; i < CommandInfo.ResponseBytesCount && i < CommandValuesOut.Count; ++i)
            {
                CommandValuesOut[i].Value = b[i].ToString();
            }
            // Ok is returned whatever the length, even for an empty response, so a short reply is
            // not reported as an error.
            return Result.Ok;

        }
    }
}
