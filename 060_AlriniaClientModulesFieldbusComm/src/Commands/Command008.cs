/*
 * Implements command 8. It decodes four classification bytes for the primary, secondary, tertiary
 * and quaternary variables. Each one is shown as its number, with one special value labelled. Only
 * 0 is labelled for the first two, as not yet classified, and only 250 for the last two, as not
 * used. For example, bytes 0, 64, 250, 250 show "0 (Not yet classified)", "64", "250 (Not Used)",
 * "250 (Not Used)".
 */
using System;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command008 : Command<Command008>
    {
        protected override void Init()
        {
            base.Init();
            CommandId = 8;
            Description = "Read Dynamic Variable";
            CommandValuesOut.Add(new CommandValue() { Name = "Primary Variable Classification", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Secondary Variable Classification", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Tertiary Variable Classification", Type = "enum" });
            CommandValuesOut.Add(new CommandValue() { Name = "Quaternary Variable Classification", Type = "enum" });
        }

        protected override Result AfterExecute()
        {
            var bytes = this.CommandInfo.ResponseBytes;
            if (CommandInfo.ResponseBytesCount >= 4)
            {
                var str = bytes[0] == 0 ? "0 (Not yet classified)" : bytes[0].ToString();
                CommandValuesOut[0].Value = str;

                str = bytes[1] == 0 ? "0 (Not yet classified)" : bytes[1].ToString();
                CommandValuesOut[1].Value = str;

                str = bytes[2] == 250 ? "250 (Not Used)" : bytes[2].ToString();
                CommandValuesOut[2].Value = str;

                str = bytes[3] == 250 ? "250 (Not Used)" : bytes[3].ToString();
                CommandValuesOut[3].Value = str;
            }
            return Result.Ok;
        }
    }
}
