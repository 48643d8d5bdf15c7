namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd
{
    /// <summary>
    /// A drive command event: its command type, its name and its speed.
    /// </summary>
    public interface IDrvCommandEvent
    {
        DrvCmdType CmdType { get; }

        string MoveCommandName { get; }

        string RevolutionsPerMinute { get; }
    }
}
