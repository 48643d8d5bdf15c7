using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Extended validateable value with <see cref="KPIOrigin"/>.
    /// </summary>
    public class KPIValue<T> : ValidateableValue<T>
    {
        /// <summary>
        /// Origin of the kpi.
        /// </summary>
        public KPIOrigin Origin { get; set; }

        /// <summary>
        /// Ctor.
        /// </summary>
        public KPIValue() : base()
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="name"></param>
        /// <param name="origin"></param>
        public KPIValue(T value, string name, KPIOrigin origin) : base(value, name)
        {
            // Value and name go to ValidateableValue, and only the origin is added. The
            // two-argument form passes string.Empty as the name.
            Origin = origin;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="origin"></param>
        public KPIValue(T value, KPIOrigin origin) : this(value, string.Empty, origin)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="origin"></param>
        public KPIValue(KPIOrigin origin)
        {
            // No value is given, so the value stays at the base default. KPIValues uses this with
            // KPIOrigin.None to initialise every property, so none of them starts as null.
            Origin = origin;
        }
    }
}
