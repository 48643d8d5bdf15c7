namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User
{
    /// <summary>
    /// The user levels of an Imatic device, as numbered on the device link.
    /// </summary>
    public enum UserLevelEnum : byte
    {
        Nobody = 1,
        User = 2,
        Maintenance = 3,
        Specialist = 4,
        Manufacturer = 5
    }
}
