/*
 * Names the ERP source type, IFAX or PAS, with Undefined as the zero value.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Enums
{
    public enum ERPSourcetype
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("IFAX")]
        IFAX = 1,
        [DisplayName("PAS")]
        PAS = 2
    }
}
