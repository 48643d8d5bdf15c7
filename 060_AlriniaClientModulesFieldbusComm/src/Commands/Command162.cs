/*
 * Runs HART command 162 to read one process data object. Before sending, the object's Id goes into
 * a two-byte, most-significant-first request, and a data-object update event is raised. After the
 * reply arrives, every byte after the first two is copied into the object's Data, and the update
 * event is raised again. The object's Description and ValueUnitString then become the single
 * output value.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command162 : Command<Command162>
    {
        public DataObject DataObject;

        protected override void Init()
        {
            base.Init();

            CommandId = 162;
            Description = "Read Alrinia Processdata";

            CommandValuesIn.Add(new CommandValue { Name = "Processdata ID", Type = "u16" });

            CommandValuesOut.Add(new CommandValue { Name = "(Beschreibung)", Type = "string" });
        }


        protected override Result BeforeExecute()
        {
            // If there is no DataObject, no request bytes are written. AfterExecute reads
            // DataObject without checking it, so it depends on this guard having passed.
            if (DataObject == null)
            {
                return Result.Unknown;
            }

            CommandInfo.DataObject = DataObject;

            CommandValuesIn[0].Value = DataObject.ObjectId;

            HartApi.InvokeRequestDataObjectUpdateEvent(this, new HartCoreEventArgs { CommandInfo = CommandInfo });

            // Only the low 16 bits of Id are sent. For example, Id 300 (0x012C) gives
            // RequestBytes[0] = 0x01 and RequestBytes[1] = 0x2C.
            RequestBytes[0] = (byte)((DataObject.Id >> 8) & 0xFF);
            RequestBytes[1] = (byte)((DataObject.Id >> 0) & 0xFF);
            RequestBytesCount = 2;

            return Result.Ok;
        }


        protected override Result AfterExecute()
        {
            var response = CommandInfo.ResponseBytes;

            // A 6-byte response gives a 4-byte Data copied from index 2 on. With 2 bytes or fewer,
            // Data keeps whatever it held before.
            if (CommandInfo.ResponseBytesCount > 2)
            {
                DataObject.Data = new byte[response.Length - 2];
                System.Array.Copy(response, 2, DataObject.Data, 0, response.Length - 2);
            }
            CommandInfo.ResponseBytes = null;

            HartApi.InvokeRequestDataObjectUpdateEvent(this, new HartCoreEventArgs { CommandInfo = CommandInfo });

            // The output's name is overwritten on every run, so the name set in Init only shows
            // until the first reply.
            CommandValuesOut[0].Name = DataObject.Description;
            CommandValuesOut[0].Value = DataObject.ValueUnitString;

            return Result.Ok;
        }
    }
}
