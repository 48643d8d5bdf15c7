/*
 * Defines a command object that only describes a block of status outputs: BeforeExecute always
 * returns NotFound, and the Commands registry list does not include it. Init lays out nineteen
 * output values, all but two starting at "0": eight device status flags, eight further entries of
 * which two are unnamed placeholders, two "-" bytes and a 16-bit configuration change counter.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command999 : Command<Command999>
    {
        protected override void Init()
        {
            base.Init();

            // 255 is the largest value that the byte-typed CommandId in ICommand can hold.
            CommandId = 255;
            Description = "";

            // The first eight entries name the bits of the HART field device status byte in order,
            // from bit 0 (primary variable out of limits) up to bit 7 (device malfunction).
            CommandValuesOut.Add(new CommandValue { Name = "Primary Variable Out of Limits", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Non-Primary Variable Out of Limits", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Loop Current Saturated", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Loop Current Fixed", Type = "u8", Value = "0" });

            CommandValuesOut.Add(new CommandValue { Name = "More Status Available", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Cold Start", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Configuration Changed", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Malfunction", Type = "u8", Value = "0" });

            // These two placeholders set only an empty name and leave Type and Value at the
            // CommandValue defaults, unlike the other seventeen entries.
            CommandValuesOut.Add(new CommandValue { Name = "" });
            CommandValuesOut.Add(new CommandValue { Name = "" });
            CommandValuesOut.Add(new CommandValue { Name = "Maintenance Required", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Device Variable Alert", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Critical Power Failure", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Failure", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Out of Specification", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "Function Check", Type = "u8", Value = "0" });

            CommandValuesOut.Add(new CommandValue { Name = "-", Type = "u8", Value = "0" });
            CommandValuesOut.Add(new CommandValue { Name = "-", Type = "u8", Value = "0" });
            // This is the only u16 entry. It sits last, at index 18, so adding entries above it
            // moves its index.
            CommandValuesOut.Add(new CommandValue { Name = "Configuration Change Counter", Type = "u16", Value = "0" });

        }


        protected override Result BeforeExecute()
        {
            return Result.NotFound;
        }
    }
}
