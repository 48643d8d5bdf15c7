/*
 * Writes one parameter with HART command 161 for the caller-assigned DataObject. The request is
 * its 2-byte Id, high byte first, followed by its Data bytes, and the reply is not decoded.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command161 : Command<Command161>
    {
        public DataObject DataObject;

        protected override void Init()
        {
            base.Init();

            CommandId = 161;
            Description = "Write Alrinia Parameter";
            CommandValuesIn.Add(new CommandValue { Name = "Parameter ID", Type = "u16" });
            CommandValuesIn.Add(new CommandValue { Name = "Parameter Value", Type = "string" });
        }

        protected override Result BeforeExecute()
        {
            // A null DataObject returns Result.Unknown before anything is sent.
            if (DataObject == null) return Result.Unknown;
            CommandInfo.DataObject = DataObject;
            CommandValuesIn[0].Value = DataObject.ObjectId;
            // The two inputs only mirror the object's id and raw value. The request bytes below
            // are built from Id and Data.
            CommandValuesIn[1].Value = DataObject.ValueRawString;

            // The update event runs before the request bytes are built from Data.
            HartApi.InvokeRequestDataObjectUpdateEvent(this, new HartCoreEventArgs {CommandInfo = CommandInfo});

            RequestBytes[0] = (byte)((DataObject.Id >> 8) & 0xFF);
            RequestBytes[1] = (byte)(DataObject.Id & 0xFF);

            System.Array.Copy(DataObject.Data, 0, RequestBytes, 2, DataObject.Data.Length);
            // The length is 2 plus the data length, so 4 data bytes give a count of 6.
            RequestBytesCount = (byte)(2 + DataObject.Data.Length);

            return Result.Ok;
        }

        protected override Result AfterExecute()
        {
            return Result.Ok;
        }
    }
}
