/*
 * Reads the device's identification block (command 0). Init defines seventeen output fields.
 * AfterExecute fills them from fixed byte offsets in the response and also feeds Command999's
 * outputs 10–18 from the same response. When the response is too short, nothing is decoded and Ok
 * is still returned. Because the singleton's lists are not reset between runs, the values from the
 * previous run then remain.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command000 : Command<Command000>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 0;
            Description = "Read Unique Identifier";
            CommandValuesOut.Add(new CommandValue() { Name = "Static (must be 254)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Device Type Code", Type = "u16" });
            CommandValuesOut.Add(new CommandValue() { Name = "Number of Preambles (Req.)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "HART Major Revision", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Device Revision Level", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Software Revision Level", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Hardware Revision Level", Type = "bits" });
            CommandValuesOut.Add(new CommandValue() { Name = "Phys. Signal Coding", Type = "bits" });
            CommandValuesOut.Add(new CommandValue() { Name = "Device Func. Flags", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Device ID Number", Type = "u24" });
            CommandValuesOut.Add(new CommandValue() { Name = "Number of Preambles (Resp.)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Max. Numb. of Device Variables", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Config. Change Counter", Type = "u16" });
            CommandValuesOut.Add(new CommandValue() { Name = "Extended Field Device Status", Type = "u8" });
            CommandValuesOut.Add(new CommandValue() { Name = "Manufacturer ID", Type = "u16" });
            CommandValuesOut.Add(new CommandValue() { Name = "Private Label Distributor Code", Type = "u16" });
            CommandValuesOut.Add(new CommandValue() { Name = "Device Profile", Type = "u8" });
        }

        protected override Result AfterExecute()
        {
            byte[] bytes = CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 21)
            {
                // Any value other than 254 is still shown, with a "?" appended.
                string strB = bytes[0] == 254 ? "254" : $"{bytes[0]}?";
                CommandValuesOut[0].Value = strB;

                // The 16-bit device type code at bytes 1–2 is shown as a number, except for two
                // specific codes that are replaced by fixed display names.
                string strCode = StrInt16FromBytes(ref bytes[1]);
                if (strCode == "57853")
                {
                    strCode = "ALRINIA";
                }
                else if (strCode == "58037")
                {
                    strCode = "PRIDATRA";
                }
                CommandValuesOut[1].Value = strCode;

                CommandValuesOut[2].Value = $"{bytes[3]}";
                CommandValuesOut[3].Value = $"{bytes[4]}";
                CommandValuesOut[4].Value = $"{bytes[5]}";
                CommandValuesOut[5].Value = $"{bytes[6]}";

                // Byte 7 is split: the upper five bits give the hardware revision and the low
                // three bits give the signal coding. For example, 0x29 (41) gives "5" and "1".
                CommandValuesOut[6].Value = $"{bytes[7] >> 3}";
                CommandValuesOut[7].Value = $"{bytes[7] & 7}";
                
                CommandValuesOut[8].Value = $"{bytes[8]}";
                // The device ID takes three bytes (9–11), which is why the next field starts at
                // byte 12. X4 pads to at least four hex digits.
                CommandValuesOut[9].Value = $"{HartDLL.BHDrv_PickInt24(0, ref bytes[9], 0):X4} (Hex)";

                CommandValuesOut[10].Value = $"{bytes[12]}";
                CommandValuesOut[11].Value = $"{bytes[13]}";
                CommandValuesOut[12].Value = $"{HartDLL.BHDrv_PickInt16(0, ref bytes[14], 0)}";
                CommandValuesOut[13].Value = $"{bytes[16]}";
                CommandValuesOut[14].Value = $"{HartDLL.BHDrv_PickInt16(0, ref bytes[17], 0):X4} (Hex)";
                CommandValuesOut[15].Value = $"{HartDLL.BHDrv_PickInt16(0, ref bytes[19], 0)}";
                CommandValuesOut[16].Value = $"{bytes[21]}";

                // Byte 16 is also spread bit by bit, least significant first, into Command999
                // outputs 10–17.
                var flags = bytes[16];
                for (int i = 0; i < 8; i++)
                {
                    Command999.Instance.CommandValuesOut[10 + i].Value = $"{(flags & 0x01)}";
                    flags >>= 1;
                }

                // Command999 output 18 receives the same text as the configuration change counter
                // decoded above.
                Command999.Instance.CommandValuesOut[18].Value = CommandValuesOut[12].Value; // config change counter
            }
            return Result.Ok;
        }
    }
}
