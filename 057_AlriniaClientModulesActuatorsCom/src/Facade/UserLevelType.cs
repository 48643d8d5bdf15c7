namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade
{
    /// <summary>
    /// Device user levels of a Seven actuator by number. Level 1 (OperationValue) is the base level
    /// that logout returns to; levels 2 to 13 each have their own lockout timer in the facade
    /// (UserLevel2TimeLock to UserLevel13TimeLock).
    /// </summary>
    public enum UserLevelType : byte
    {
        OperationValue = 1,
        Lock = 2,
        Command = 3,
        Configuration = 4,
        Expert = 5,
        Administrator = 6,
        DangerousAdmiristator = 7,
        Custom8 = 8,
        Custom9 = 9,
        Custom10 = 10,
        Custom11 = 11,
        Custom12 = 12,
        Custom13 = 13
    }
}
