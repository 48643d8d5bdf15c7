/*
 * Implements command 3. The response holds a loop-current float followed by unit/float pairs for
 * the dynamic variables, at offsets 4/5, 9/10, 14/15 and 19/20. The primary and secondary units
 * are only checked against code 57 ("Percent" or "Percent?"). The tertiary and quaternary values
 * are first set to "-" and are replaced only for a longer response.
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command003 : Command<Command003>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 3;
            Description = "Read Dynamic Variables, Loop Current";
            CommandValuesOut.Add(new CommandValue() { Name = "PV Loop Current (mA)", Type = "float", Unit = "mA" });
            CommandValuesOut.Add(new CommandValue() { Name = "PV Units Code", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Primary Variable", Type = "float", Unit = "%" });
            CommandValuesOut.Add(new CommandValue() { Name = "SV Units Code", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Secondary Variable", Type = "float", Unit = "%" });
            CommandValuesOut.Add(new CommandValue() { Name = "TV Units Code", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Tertiary Variable", Type = "float" });
            CommandValuesOut.Add(new CommandValue() { Name = "QV Units Code", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Quaternary Variable", Type = "float" });
        }

        protected override Result AfterExecute()
        {
            var bytes = this.CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 14)
            {
                var f = HartDLL.BHDrv_PickFloat(0, ref bytes[0], 0);
                CommandValuesOut[0].Value = f.ToString("F");
                var str = bytes[4] == 57 ? "Percent" : "Percent?"; // dezimal 57 = 0x39  - only unit 'Percent' is supported
                CommandValuesOut[1].Value = str;
                f = HartDLL.BHDrv_PickFloat(0, ref bytes[5], 0);
                CommandValuesOut[2].Value = f.ToString("F");
                
                str = bytes[9] == 57 ? "Percent" : "Percent?";
                CommandValuesOut[3].Value = str;
                f = HartDLL.BHDrv_PickFloat(0, ref bytes[10], 0);
                CommandValuesOut[4].Value = f.ToString("F");

                CommandValuesOut[5].Value = "-";
                CommandValuesOut[6].Value = "-";
                CommandValuesOut[7].Value = "-";
                CommandValuesOut[8].Value = "-";
                // For the tertiary and quaternary pairs, each unit code is translated by
                // HartUnit.GetText, with null turned into "". The text is stored both as the unit
                // value and as the Unit of the matching float output, so a blank unit replaces the
                // previous one.
                if (CommandInfo.ResponseBytesCount >= 23)
                {
                    str = HartUnit.GetText(bytes[14]) ?? "";

                    CommandValuesOut[5].Value = str;
                    f = HartDLL.BHDrv_PickFloat(0, ref bytes[15], 0);
                    CommandValuesOut[6].Value = f.ToString("F");
                    CommandValuesOut[6].Unit = str;

                    str = HartUnit.GetText(bytes[19]) ?? "";

                    CommandValuesOut[7].Value = str;
                    f = HartDLL.BHDrv_PickFloat(0, ref bytes[20], 0);
                    CommandValuesOut[8].Value = f.ToString("F");
                    CommandValuesOut[8].Unit = str;
                }
            }
            return Result.Ok;
        }
    }
}
