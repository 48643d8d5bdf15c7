using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// KPI Date Couple Value
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class KPIDateCoupleValue<T> : DateCoupleValue<T>
    {
        /// <summary>
        /// Gets or sets the kpi origin.
        /// </summary>
        public KPIOrigin Origin { get; set; }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="dateCouple"></param>
        /// <param name="origin"></param>
        public KPIDateCoupleValue(T value, DateCouple dateCouple = null, KPIOrigin origin = KPIOrigin.None) : base(value, dateCouple)
        {
            // The value and date couple go to the base. Only the origin is kept here, so callers
            // can tell where the value came from.
            Origin = origin;
        }


        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="origin"></param>
        public KPIDateCoupleValue(KPIOrigin origin)
        {
            // Only the origin is set and the value is left at the base default. KPIValues uses
            // this form with KPIOrigin.None as the initial state of every date-coupled KPI.
            Origin = origin;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public KPIDateCoupleValue()
        {
        }
    }
}
