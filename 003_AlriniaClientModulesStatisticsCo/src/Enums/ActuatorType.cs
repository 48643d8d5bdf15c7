/*
 * Numbers the actuator models from Unknown at 0 to TIGRON_SIL at 12, each with a display label.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum ActuatorType
    {
        [DisplayName("Unknown")]
        Unknown = 0,
        [DisplayName("FQM")]
        FQM = 1,
        [DisplayName("TIGRON")]
        TIGRON = 2,
        [DisplayName("AC2")]
        AC2 = 3,
        [DisplayName("AC1")]
        AC1 = 4,
        [DisplayName("PROFOX")]
        PROFOX = 5,
        [DisplayName("AM")]
        AM = 6,
        [DisplayName("SGx")]
        SGx = 7,
        [DisplayName("iMatic")]
        iMatic = 8,
        [DisplayName("Alrinia Seven")]
        AlriniaSeven = 9,
        [DisplayName("MEC")]
        MEC = 10,
        [DisplayName("RSTX100")]
        RSTX100 = 11,
        /// <summary>
        /// The member name keeps its underscore, so ToString gives "TIGRON_SIL", while the label
        /// reads "TIGRON SIL".
        /// </summary>
        [DisplayName("TIGRON SIL")]
        TIGRON_SIL = 12
    }
}
