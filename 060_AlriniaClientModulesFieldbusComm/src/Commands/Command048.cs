/*
 * Reads HART command 48 (additional device status) and turns each returned status byte into a
 * hex-and-bits display plus the names of the bits that are set. The request carries no data. Reply
 * bytes map one-to-one onto the 25 output values declared in Init, and BitText gives, row by row,
 * the name of each bit of the byte with the same index. AfterExecute links the two only by index,
 * so adding, removing or reordering an output needs the matching BitText row changed too.
 */
using System.Collections.Generic;
using System.Text;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command048: Command<Command048>
    {
        /// <summary>
        /// Holds one row per status byte, indexed like CommandValuesOut. Within a row, entry 0
        /// names the most significant bit (0x80) and entry 7 the least (0x01), and '?' marks bits
        /// without a name. Only the first eight entries of a row are read, so the longer row at
        /// index 7 uses just its first eight.
        /// </summary>
        private static List<string[]> BitText = new List<string[]>
        {
            new[] { "Device ok", "Failure", "Function check", "Out of Specification", "Maintenance required", "Fault", "Warning", "Not ready REMOTE"},
            new[] { "I/O interface", "FailState fieldbus", "EMCY behav. active", "EMCY stop active", "Local STOP", "Interlock", "Sel. Sw. Not REMOTE", "Wrong oper. Cmd"},
            new[] { "Hand wheel active", "Service active", "PVST active", "Interlock by-pass", "Disabled", "SIL function active", "?", "?" },
            new[] { "Fault no reaction", "Internal error", "Torque fault CLOSE", "Torque fault OPEN", "Phase fault", "Thermal fault", "Mains quality", "Configuration error" },
            new[] { "Incorrect phase seq", "Config. Error REMOTE", "?", "?", "?", "?", "?", "?" },
            new[] { "Wrn no reaction", "SIL fault", "Torque wrn OPEN", "Torque wrn CLOSE", "?", "?", "?", "Maintenance required" },
            new[]{ "?", "?", "Function Check", "Out of Specification", "Failure", "?", "Device Variable Alert", "Maintenance" },
            new[] { "?", "?", "?", "?", "?", "?", "?", "?", "?", "?", "?", "?" },
            new[] {"Dev. Config. Locked", "Electronic Defect", "Env. Cond. Out Of Range", "Pow. Supply Cond. Out Of Range", "Watchdog Reset Executed", "Volatile Memory Defect", "Non-Volatile Memory Defect", "Dev. Var. Simu. Active"},
            new[] { "?", "?", "?", "?", "?", "?", "?", "?" },
            new[] { "?", "?", "?", "?", "?", "?", "?", "Analog Channel 0 - Loop Current error"},
            new[] { "?", "?", "?", "?", "?", "?", "?", "?" },
            new[] { "?", "?", "?", "?", "?", "?", "?", "?" },
            new[] { "?", "?", "?", "?", "?", "?", "?", "Analog Channel 0 - Loop Current error"},
            new[] { "Config. Warning", "RTC not set", "RTC button cell", "?", "24 V DC external", "Wrn motor temp.", "Wrn gearbox temp.", "Wrn controls temp." },
            new[] { "Op. time warning", "Wrn on time running", "Wrn on time starts", "Internal warning", "Wrn input AIN 1", "Wrn input AIN 2", "Wrn FOC", "Wrn FO cable budget" },
            new[] { "PVST fault", "PVST abort", "Failure behav. active", "Wrn FOC connection", "PVST required", "Wrn setpoint", "?", "?"},
            new[] { "Fault", "?", "?", "?", "?", "?", "?", "?" },
            new[] { "?", "?", "?", "Maintenance interval", "Maintenance contactors", "Maintenance lubricant", "Maintenance seals", "Maintenance mechanics" },
            new[] { "Wrn no reaction", "SIL fault", "Torque wrn OPEN", "Torque wrn CLOSE", "?", "?", "?", "?" },
            new[] { "Config. Warning", "RTC not set", "RTC button cell", "?", "24 V DC external", "Wrn motor temp.", "Wrn gearbox temp.", "Wrn controls temp." },
            new[] { "Op. time warning", "Wrn on time running", "Wrn on time starts", "Internal warning", "Wrn input AIN 1", "Wrn input AIN 2", "Wrn FOC", "Wrn FO cable budget" },
            new[] { "PVST fault", "PVST abort", "Failure behav. active", "Wrn FOC connection", "PVST required", "Wrn setpoint", "?", "?" },
            new[] { "?", "?", "PVST active", "EMCY stop active", "Hand wheel active", "Service active", "Sel. Sw. not REMOTE", "Local STOP" },
            new[] { "?", "?", "?", "?", "?", "?", "?", "?" }
        };

        protected override void Init()
        {
            base.Init();

            CommandId = 48;
            Description = "Read Additional Device Status (Fieldbus)";

            // Output order is the response byte order: this first entry is response byte 0, and so
            // on through index 24.
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 0 (Logical signals)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 1 (Not ready REMOTE 1)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 2 (Not ready REMOTE 2)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 3 (Fault 1)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 4 (Fault 2)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 5 (Warning 1)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Extended Device Status", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Operating Mode", Type = "u8" });

            CommandValuesOut.Add(new CommandValue { Name = "Standardized Status 0", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Standardized Status 1", Type = "u8" });

            CommandValuesOut.Add(new CommandValue { Name = "Analog Channel Saturated", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Standardized Status 2", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Standardized Status 3", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Analog Channel Fixed", Type = "u8" });

            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 6 (Warning 2)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 7 (Warning 3)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 8 (Warning 4)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 9 (Failure-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 10 (Maintenance required-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 11 (Out of spec.1-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 12 (Out of spec.2-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 13 (Out of spec.3-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 14 (Out of spec.4-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 15 (Function check 1-NAMUR)", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Specific Status 16 (Function check 2-NAMUR)", Type = "u8" });
        }

        protected override Result BeforeExecute()
        {
            // Command 48 is sent with an empty data field.
            RequestBytesCount = 0;
            return Result.Ok;
        }

        protected override Result AfterExecute()
        {
            // No more bytes are decoded than there are outputs, nor more than arrived. A short
            // reply fills only the leading outputs and leaves the rest with their earlier values.
            var count = System.Math.Min(CommandValuesOut.Count, CommandInfo.ResponseBytesCount);
            var b = CommandInfo.ResponseBytes;

            for (var i = 0; i < count; ++i)
            {
                var bits = b[i];
                // The value shows the byte as two hex digits followed by StrFromBits' rendering,
                // so 0x41 becomes '41H - ' plus that rendering.
                CommandValuesOut[i].Value = $"{bits:X2}H - {StrFromBits(bits)}";

                // Output bit text.
                if (i >= BitText.Count) continue;
                // The guard above stops an output without a BitText row from indexing past the
                // table. Such an output keeps only its hex value, and its Unit is not touched.
                var text = BitText[i];

                var sb = new StringBuilder();
                // Scans from the top bit down. Each pass tests 0x80 and then shifts left, so pass
                // j tests original bit 7 − j and picks text[j]. For row 0 and byte 0x41, bit 6
                // gives 'Failure' and bit 0 gives 'Not ready REMOTE'.
                for (var j = 0; j < 8; ++j)
                {
                    if ((bits & 0x80) > 0)
                    {
                        // Names are separated by line breaks, with none before the first.
                        if (sb.Length > 0) sb.AppendLine();
                        sb.Append(text[j]);
                    }
                    bits <<= 1;
                }
                // The joined names go into Unit, and a byte of 0 leaves Unit empty.
                CommandValuesOut[i].Unit = sb.ToString();
            }
            return Result.Ok;
        }
    }
}
