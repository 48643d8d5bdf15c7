// Stand-in for DevExpress.Utils.Localization: the process-wide localizer of a string-id enum.
using System;

namespace DevExpress.Utils.Localization
{
    public abstract class XtraLocalizer<T> where T : struct, Enum
    {
        /// <summary>The localizer in use for T; its texts apply to every control created afterwards.</summary>
        public static XtraLocalizer<T> Active { get; set; }

        public abstract string GetLocalizedString(T id);
    }
}
