/*
 * Event payloads. HartCoreEventArgs carries a command's result, its CommandInfo and a Confirm
 * flag; DataLogItemArgs carries one log row.
 */
using System;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public class HartCoreEventArgs: EventArgs
    {
        public Result Result { get; set; }

        public CommandInfo CommandInfo { get; set; }

        public bool Confirm { get; set; }
    }

    public class DataLogItemArgs : EventArgs
    {
        public DataLogItem dataLogItem { get; set; }
    }

   
}
