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
        Queued    = 3
    }
}
