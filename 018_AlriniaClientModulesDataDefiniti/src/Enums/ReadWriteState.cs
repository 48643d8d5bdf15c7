namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    public enum ReadWriteState
    {
        /// <summary>
        /// Values are explicit; Undefined (0) is the default for a new field.
        /// </summary>
        Undefined = 0,
        OK        = 1,
        Error     = 2,
        Queued    = 3,
        /// <summary>
        /// A write is in progress or was the last action.
        /// </summary>
        Write     = 4,
        // Other names for OK (value read and valid).
        Ready     = OK,
        Read      = OK,
        // Names the Renlanix service uses: value read or written and valid, or failed.
        Ok        = OK,
        Succeeded = OK,
        Processed = OK,
        Faulted   = Error,
        // States the CDT2 screens (017) set or show: a value the device does not let be written, a
        // value taken from a file that may be written, and one that may not because it is invalid.
        ReadOnly  = 5,
        AllowedToWrite = 6,
        NotAllowedToWriteBecauseInvalidValue = 7,
        /// <summary>
        /// Read from the device in the current pass (the firmware compatibility check, 017), so
        /// it is not read again in that pass.
        /// </summary>
        New = 8
    }
}
