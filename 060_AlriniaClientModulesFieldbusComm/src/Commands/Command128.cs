/*
 * Sends the four operation values as a 5-byte request and shows the four values read back from the
 * response in the same layout.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command128: Command<Command128>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 128;
            Description = "Write Operation Command (Fieldbus)";
            // All inputs are preset to 0, so an untouched command sends five zero bytes.
            CommandValuesIn.Add(new CommandValue { Name = "Fahrkommandos", Type = "u8", Value = "0" });
            CommandValuesIn.Add(new CommandValue { Name = "Feldbus Drehzahl", Type = "u8", Value = "0"});
            CommandValuesIn.Add(new CommandValue { Name = "Feldbus Sollposition", Type = "u16", Value = "0" });
            CommandValuesIn.Add(new CommandValue { Name = "Zusatzkommandos", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Fahrkommandos", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Feldbus Drehzahl", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Feldbus Sollposition", Type = "u16" });
            CommandValuesOut.Add(new CommandValue { Name = "Zusatzkommandos", Type = "u8" });
        }

        protected override Result BeforeExecute()
        {
            RequestBytes[0] = StrToByte(CommandValuesIn[0].Value);
            RequestBytes[1] = StrToByte(CommandValuesIn[1].Value);
            // The 16-bit value fills two bytes, high byte first: 1000 (0x03E8) becomes 0x03 then
            // 0xE8. Bits above 16 are masked off, so 70000 (0x11170) is sent as 0x11, 0x70.
            var value = StrToInt(CommandValuesIn[2].Value);
            RequestBytes[2] = (byte)((value >> 8) & 0xFF);
            RequestBytes[3] = (byte)(value & 0xFF);
            RequestBytes[4] = StrToByte(CommandValuesIn[3].Value);
            RequestBytesCount = 5;

            return Result.Ok;

        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            // The check uses the buffer's Length, not ResponseBytesCount. When it fails, all four
            // outputs are cleared so no stale values remain, and ResponseError is returned.
            if ((b == null) || (b.Length < 5))
            {
                CommandValuesOut[0].Value = string.Empty;
                CommandValuesOut[1].Value = string.Empty;
                CommandValuesOut[2].Value = string.Empty;
                CommandValuesOut[3].Value = string.Empty;
                return Result.ResponseError;
            }

            var index = 0;
            CommandValuesOut[index++].Value = b[0].ToString();
            CommandValuesOut[index++].Value = b[1].ToString();
            // Bytes 2 and 3 form the 16-bit value, mirroring the request layout, so each output
            // index matches its input index.
            CommandValuesOut[index++].Value = StrInt16FromBytes(ref b[2]);
            CommandValuesOut[index].Value = b[4].ToString();
            return Result.Ok;

        }
    }
}
