/*
 * Reads one parameter with HART command 160 for the DataObject the caller assigns beforehand.
 * BeforeExecute sends its Id as two bytes and raises the update event. AfterExecute stores the
 * reply's data bytes into the DataObject, raises the event again, and shows the object's
 * description and value.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands
{
    public class Command160 : Command<Command160>
    {
        /// <summary>
        /// Must be set before execution. When it is null, BeforeExecute returns Result.Unknown.
        /// </summary>
        public DataObject DataObject;

        protected override void Init()
        {
            base.Init();

            CommandId = 160;
            Description = "Read Alrinia Parameter";
            CommandValuesIn.Add(new CommandValue { Name = "Parameter ID", Type = "u16" });

           CommandValuesOut.Add(new CommandValue { Name = "(Beschreibung)", Type = "string" });
        }

        protected override Result BeforeExecute()
        {
            if (DataObject == null) return Result.Unknown;
            CommandInfo.DataObject = DataObject;
            CommandValuesIn[0].Value = DataObject.ObjectId;
            HartApi.InvokeRequestDataObjectUpdateEvent(this, new HartCoreEventArgs {CommandInfo = CommandInfo});

            // Id is sent high byte first, so 0x0123 becomes 0x01, 0x23.
            RequestBytes[0] = (byte)((DataObject.Id >> 8) & 0xFF);
            RequestBytes[1] = (byte)(DataObject.Id & 0xFF);
            RequestBytesCount = 2;

            return Result.Ok;
        }

        protected override Result AfterExecute()
        {
            var b = CommandInfo.ResponseBytes;
            // Data is copied from byte 2 to the end of the whole buffer, using b.Length rather
            // than ResponseBytesCount. A reply of 2 bytes or fewer leaves Data as it was.
            if (CommandInfo.ResponseBytesCount > 2)
            {
                DataObject.Data = new byte[b.Length - 2];
                System.Array.Copy(b, 2, DataObject.Data, 0, b.Length - 2);
            }

            // ResponseBytes is set to null before the second update event is raised.
            CommandInfo.ResponseBytes = null;
            HartApi.InvokeRequestDataObjectUpdateEvent(this, new HartCoreEventArgs {CommandInfo = CommandInfo});

            CommandValuesOut[0].Name = DataObject.Description;
            CommandValuesOut[0].Value = DataObject.ValueUnitString;


            return Result.Ok;
        }
    }
}
