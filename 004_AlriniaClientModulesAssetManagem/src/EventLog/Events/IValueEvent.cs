namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    /// <summary>
    /// An event that carries a value word (first parameter of the entry).
    /// </summary>
    public interface IValueEvent
    {
        ushort Value { get; }
    }
}
