/*
 * Tells whether a connection interruption came from hardware or software, with Undefined as the
 * zero default.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum ConnectionInterruptReason
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("Hardware")]
        Hardware = 1,
        [DisplayName("Software")]
        Software = 2
    }
}
