using Alrinia.Client.Modules.Utils.Common.Logic.Values;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Extended physical value with <see cref="KPIOrigin"/>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class KPIPhysicalValue<T> : PhysicalQuantity<T> where T : struct
    {
        /// <summary>
        /// Gets or sets the origin of the kpi.
        /// </summary>
        public KPIOrigin Origin { get; set; }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="origin"></param>
        public KPIPhysicalValue(T value, string name, string unit, KPIOrigin origin) : base(value, name, unit)
        {
            // Name, unit and value go to PhysicalQuantity, and only the origin is stored here. The
            // shorter constructors chain into this one, passing null for name and unit.
            Origin = origin;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="name"></param>
        /// <param name="origin"></param>
        public KPIPhysicalValue(T value, string name, KPIOrigin origin) : this(value, name, null, origin)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="origin"></param>
        public KPIPhysicalValue(T value, KPIOrigin origin) : this(value, null, null, origin)
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="origin"></param>
        public KPIPhysicalValue(T value, string name, string unit, T minValue, T maxValue, KPIOrigin origin) : base(value, name, unit, minValue, maxValue)
        {            
            // This variant also passes a min and max range to the base. The origin is set the same
            // way as in the other constructors.
            Origin = origin;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="origin"></param>
        public KPIPhysicalValue(KPIOrigin origin) : this(default, origin)
        {
        }
    }
}
