/*
 * Holds the state of one HART command: its id, status, result and raw response bytes, the input
 * and output values, an optional decoded DataObject, and the status codes returned with the
 * response. Copy produces a snapshot whose value lists and payload are separate from the source.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class CommandInfo
    {
        public byte CommandId { get; set; }
        public string Description { get; set; }
        public CommandStatus Status { get; set; }
        public Result Result { get; set; }
        public byte[] ResponseBytes { get; set; }

        public int ResponseBytesCount
        {
            get
            {
                if (ResponseBytes != null)
                {
                    return ResponseBytes.Length;
                }

                return 0;
            }
        }

        public List<CommandValue> CommandValuesIn { get; set; } = new List<CommandValue>();
        public List<CommandValue> CommandValuesOut { get; set; } = new List<CommandValue>();
        public DataObject DataObject { get; set; }
        public byte CmdSpecRspCode { get; set; }
        public byte DeviceStatus { get; set; }
        public byte SrvResultCode { get; set; }
        public short SrvDuration { get; set; }


        public CommandInfo Copy()
        {
            // MemberwiseClone shares the list and array references with the source, so the steps
            // below replace them. The CommandValue copies are themselves shallow.
            var cmd = (CommandInfo) MemberwiseClone();

            cmd.CommandValuesIn = new List<CommandValue>();
            foreach (var cv in CommandValuesIn)
            {
                cmd.CommandValuesIn.Add(cv.Copy());
            }

            cmd.CommandValuesOut = new List<CommandValue>();
            foreach (var cv in CommandValuesOut)
            {
                cmd.CommandValuesOut.Add(cv.Copy());
            }


            // When a DataObject exists, the copy keeps only a copy of the DataObject and sets
            // ResponseBytes to null. Otherwise the response bytes are copied into a new array.
            if (DataObject != null)
            {
                cmd.ResponseBytes = null;
                cmd.DataObject = DataObject.Copy();
            }
            else if (ResponseBytes != null)
            {
                cmd.ResponseBytes = new byte[this.ResponseBytes.Length];
                ResponseBytes.CopyTo(cmd.ResponseBytes, 0);
            }

            return cmd;
        }
    }
}
