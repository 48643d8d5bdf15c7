namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums
{
    /// <summary>
    /// Position of the selector switch as the operation mode switch data object reports it; 3 is
    /// remote.
    /// </summary>
    public enum OperationModeSwitchType
    {
        SelectorUndefined = 0,
        SelectorLocal = 1,
        SelectorOff = 2,
        SelectorRemote = 3
    }
}
