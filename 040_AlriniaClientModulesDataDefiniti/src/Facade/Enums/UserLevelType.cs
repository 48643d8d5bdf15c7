namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums
{
    /// <summary>
    /// Device user levels of a Renlanix actuator by number, in rising order (the numbers of
    /// UserLevels: Observer 1 up to the manufacturer level 6).
    /// </summary>
    public enum UserLevelType : byte
    {
        Undefined = 0,
        Observer = 1,
        Operator = 2,
        Maintenance = 3,
        Specialist = 4,
        Service = 5,
        Renlanix = 6
    }
}
