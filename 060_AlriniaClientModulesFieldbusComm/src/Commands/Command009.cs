/*
 * Builds the request for reading up to eight device variables by code, then unpacks the reply into
 * one status byte, five outputs per returned slot and a time stamp. Init fixes the layout: eight
 * code inputs preset to 0 through 7, and 42 outputs, with index 0 for the status byte, 1 to 40 for
 * the slots and 41 for the time stamp. BeforeExecute copies the leading non-empty codes into the
 * request. AfterExecute walks the response in 8-byte steps, so the outputs it fills depend on how
 * many bytes came back rather than on how many codes were sent.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command009 : Command<Command009>
    {
        protected override void Init()
        {
            base.Init();

            CommandId = 9;
            Description = "Read Device Variables with Status";
            // Empty inputs are expected here, because BeforeExecute reads an empty code as the end
            // of the slot list.
            IgnoreEmptyInputs = true;
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 0", Type = "u8", Value = "0" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 1", Type = "u8", Value = "1" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 2", Type = "u8", Value = "2" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 3", Type = "u8", Value = "3" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 4", Type = "u8", Value = "4" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 5", Type = "u8", Value = "5" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 6", Type = "u8", Value = "6" });
            CommandValuesIn.Add(new CommandValue { Name = "Device Variable Code Slot 7", Type = "u8", Value = "7" });

            // Output order is fixed: index 0, then five outputs per slot (code, classification,
            // units, value, status) starting at 1 + 5 × slot, then the time stamp at 41.
            // AfterExecute writes by these indexes, so reordering or inserting entries here shifts
            // every value it sets.
            CommandValuesOut.Add(new CommandValue { Name = "Extended Field Device Status", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 0: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 0: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 0: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 0: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 0: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 1: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 1: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 1: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 1: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 1: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 2: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 2: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 2: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 2: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 2: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 3: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 3: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 3: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 3: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 3: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 4: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 4: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 4: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 4: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 4: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 5: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 5: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 5: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 5: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 5: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 6: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 6: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 6: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 6: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 6: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 7: Device Variable Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 7: Device Variable Classification", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 7: Units Code", Type = "u8" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 7: Device Variable Value", Type = "float" });
            CommandValuesOut.Add(new CommandValue { Name = "Slot 7: Device Variable Status", Type = "bits" });
            CommandValuesOut.Add(new CommandValue { Name = "Time Stamp", Type = "long" });
        }


        protected override Result BeforeExecute()
        {
            // Counts the leading non-empty codes, stopping at the first empty one. With slots 0 to
            // 2 filled, slot 3 empty and slot 4 filled, only three codes are sent and slot 4 is
            // ignored.
            var count = 0;
            for (var i = 0; i < 8; i++)
            {
               if (string.IsNullOrEmpty(CommandValuesIn[i].Value)) break;
                count++;
                RequestBytes[i] = StrToByte(CommandValuesIn[i].Value);
            }
            // The request is just the codes in slot order, so its length runs from 0, when slot 0
            // is empty, up to 8.
            RequestBytesCount = (byte)count;
            return Result.Ok;
        }


        protected override Result AfterExecute()
        {
            // The response holds byte 0 as the extended status, then 8 bytes per slot (code,
            // classification, units, a 4-byte value, status), followed by the time stamp.
            var b = CommandInfo.ResponseBytes;
            // With a response too short for one slot, no outputs are written and they keep their previous values.
            if (CommandInfo.ResponseBytesCount >= 12)
            {
                CommandValuesOut[0].Value = $"{b[0]}";
                var iTo = 1; var oTo = 1;
                // iTo takes the values 1, 9, ..., 57 and oTo takes 1, 6, ..., 36, for as many as
                // eight slots. For example, slot 2 reads bytes 17 to 24 into outputs 11 to 15.
                while (iTo < 65 && iTo + 11 <= CommandInfo.ResponseBytesCount)
                {
                    // A slot is unpacked only while its first index plus 11 is within
                    // ResponseBytesCount. With 12 bytes only slot 0 is read (1 + 11 = 12); with 20
                    // bytes slots 0 and 1 are read (9 + 11 = 20).
                    CommandValuesOut[oTo].Value = $"{b[iTo]}";
                    CommandValuesOut[oTo + 1].Value = $"{b[iTo + 1]}";
                    // Shows the raw units code followed by its text in parentheses; a null text
                    // renders as empty parentheses here, and as an empty Unit on the value output
                    // below.
                    CommandValuesOut[oTo + 2].Value = $"{b[iTo + 2]} ({HartUnit.GetText(b[iTo + 2])})";
                    // The value occupies the slot's bytes 3 to 6, since status follows at byte 7;
                    // a null conversion result is stored as an empty string.
                    CommandValuesOut[oTo + 3].Value = StrFloatFromBytes(ref b[iTo + 3]) ?? "";
                    CommandValuesOut[oTo + 3].Unit  = HartUnit.GetText(b[iTo + 2]) ?? "";
                    // Status is shown as its plain decimal byte, not split into bits, even though
                    // the output type is bits.
                    CommandValuesOut[oTo + 4].Value = $"{b[iTo + 7]}";
                    iTo += 8; oTo += 5;
                }
                // Output 41 comes right after the last slot's status output (1 + 8 × 5). Its bytes
                // start right after the last returned 8-byte slot (1 + 8 × 8 = 65 for eight slots).
                CommandValuesOut[41].Value = StrInt32FromBytes(ref b[iTo]) ?? "";
            }
            // Ok is returned even when the response was too short to fill anything, so callers
            // cannot tell that from the result.
            return Result.Ok;
        }
    }
}
