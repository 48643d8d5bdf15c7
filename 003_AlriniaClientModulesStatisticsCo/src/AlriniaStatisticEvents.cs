/*
 * Names five kinds of statistic event, numbered 0 to 4, each with a readable label from
 * DisplayNameAttribute; ActuatorConnection holds 0, so it is the default value.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic
{
    public enum AlriniaStatisticEvents
    {

        // Before DB Changes:  Start
        [DisplayName("Actuator Connection")]
        ActuatorConnection = 0,
        [DisplayName("Unlockcode Generation")]
        UnlockcodeGeneration = 1,
        [DisplayName("App Start")]
        AppStart = 2,
        [DisplayName("Cloud Login")]
        CloudLogin = 3,
        [DisplayName("Firmware Update")]
        FirmwareUpdate = 4,
        // Before DB Changes:  End
    }
}
