namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.DataObjects
{
    /// <summary>
    /// The user levels a parameter's access rights are given for; the number of each level is the
    /// device level (<c>Imatic.User.UserLevelEnum</c>), Undefined means no level.
    /// </summary>
    public enum User : ushort
    {
        Undefined = 0,
        None = 1,
        User = 2,
        Maintenance = 3,
        Specialist = 4,
        Manufacturer = 5
    }
}
