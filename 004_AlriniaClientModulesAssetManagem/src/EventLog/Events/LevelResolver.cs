/*
 * Translates an access level number into the text of its user role, covering levels 1 to 8.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    public class LevelResolver
    {
        enum ParamLevel : int
        {
            Observer = 1,
            Operator = 2,
            Maintainance = 3,
            Planer = 4,
            Service = 5,
            Administrator = 6,
            ControlSystem = 7,
            Configuration = 8
        }

        public static string GetParamLevelText(ushort level)
        {
            switch (level)
            {
                case 1: return TextHelper.ObserverUser;
                case 2: return TextHelper.OperatorUser;
                case 3: return TextHelper.MaintainanceUser;
                case 4: return TextHelper.PlanerUser;
                case 5: return TextHelper.ServiceUser;
                case 6: return TextHelper.AdministratorUser;
                case 7: return TextHelper.ControlSystemUser;
                case 8: return TextHelper.ConfigurationUser;
                // Levels outside 1 to 8, including 0, come back as their decimal number, e.g. 9
                // gives '9'.
                default: return level.ToString();
            }
        }
    }

}
