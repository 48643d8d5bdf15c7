/*
 * Time span display formats, each carrying the unit sign shown with it.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    public enum TimeSpanDisplayType
    {
        Undefined = 0,
        [UnitSign("min:s")]
        MMSS01 = 1,
        [UnitSign("hh:mm")]
        HHMM = 2,
        /// <summary>
        /// These are the same values under other spellings, and they carry matching unit signs.
        /// </summary>
        [UnitSign("min:s")]
        Mmss01 = MMSS01,
        [UnitSign("hh:mm")]
        Hhmm = HHMM
    }
}
