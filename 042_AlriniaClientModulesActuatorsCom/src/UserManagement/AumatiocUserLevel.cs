namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement
{
    /// <summary>
    /// Renlanix device user levels by number, as the authorization compares them: 1 is the base
    /// level a logout returns to, levels 2 to 4 are the configuration levels, 5 and 6 the service
    /// levels (the numbers of UserLevels: Observer 1 ... manufacturer level 6).
    /// </summary>
    public enum AumatiocUserLevel : byte
    {
        User = 1,
        Operator = 2,
        Maintenance = 3,
        TechnicalSupport = 4,
        ServiceAdministrator = 5,
        Administrator = 6
    }
}
