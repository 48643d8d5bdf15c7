using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums
{
    /// <summary>
    /// Cf. VM-SBA-096_http_io_access_spec_v30_ALRINIA.pdf
    /// </summary>
    public enum UnitTypeBase
    {
        /// <summary>
        /// Invalid shows a single space rather than empty text.
        /// </summary>
        [UnitSign(" ")]
        Invalid = 0,
        [UnitSign("%")]
        Percent = 1,                        // "%"
        [UnitSign("s")]
        Second = 2,                         // "s"
        [UnitSign("mA")]
        Milliampere = 3,                    // "mA"
        [UnitSign("A")]
        Ampere = 4,                         // "A"
        [UnitSign("mV")]
        Millivolt = 5,                      // "mV"
        [UnitSign("V")]
        Volt = 6,                           // "V"
        [UnitSign("Nm")]
        Newtonmeter = 7,                  // "Nm"
        /// <summary>
        /// Several signs are not ASCII, e.g. ⋅, °, Ω and ‰, so they need Unicode text handling end
        /// to end.
        /// </summary>
        [UnitSign("ft⋅lbf")]
        Footpound = 8,                    // "ft⋅lbf"
        [UnitSign("°C")]
        Celsius = 9,                        // "°C"
        [UnitSign("°F")]
        Fahrenheit = 10,                     // "°F"
        [UnitSign("‰")]
        Promille = 11,                       // "‰"
        [UnitSign("min")]
        Minute = 12,                         // "min"
        [UnitSign("ms")]
        Millisecond = 13,                    // "ms"
        [UnitSign("h")]
        Hour = 14,                           // "h"
        [UnitSign("bar")]
        Bar = 15,                            // "bar"
        [UnitSign("°")]
        Degree = 16,                         // "°"
        [UnitSign("rpm")]
        RoundsPerMinute = 17,                // "rpm"
        [UnitSign("d")]
        Day = 18,                            // "d"
        [UnitSign("g")]
        Grams = 19,                          // "g"
        [UnitSign("kB")]
        Kilobyte = 20,                       // "kB"
        [UnitSign("Hz")]
        Hertz = 21,                          // "Hz"
        [UnitSign("Ω")]
        Ohm = 22,                            // "Ω"
        [UnitSign("W")]
        Watt = 23,                           // "W"
        [UnitSign("mm")]
        Millimeter = 24,                     // "mm"
        [UnitSign("kN")]
        KiloNewton = 25,                     // "kN"

        #region additional non-existing units of cf. doc, since units can have the same SoftBus value
        //--> these "made up" values are restricted to whatever the GUI needs
        [UnitSign("mm/min")]
        MillimeterPerMinute = 26,
        /// <summary>
        /// Numbers 26 and above are not in the referenced document. New GUI-only units should
        /// continue from here so that 0 to 25 keep their documented values.
        /// </summary>
        [UnitSign("s/90°")]
        OperatingTimePerSwingAngle = 27,
        [UnitSign("U/Hub")]
        RevolutionsPerStroke = 28,
        [UnitSign(":1")]
        Reduction = 29,
        #endregion

        #region other names of the units above (same values)
        [UnitSign(" ")]
        Unknown = Invalid,
        [UnitSign("mA")]
        MilliAmp = Milliampere,
        [UnitSign("A")]
        Amp = Ampere,
        [UnitSign("mV")]
        MilliVolt = Millivolt,
        [UnitSign("Nm")]
        NewtonMeter = Newtonmeter,
        [UnitSign("ft⋅lbf")]
        FootPound = Footpound,
        [UnitSign("bar")]
        Barg = Bar,
        [UnitSign("g")]
        Gram = Grams,
        [UnitSign("mm/min")]
        MillimetersPerMinute = MillimeterPerMinute,
        /// <summary>
        /// Torque/force pair switched by the PROFOX type (NewtonmeterToKiloNewtonUpdater):
        /// MomodValue is the torque unit as loaded (Nm), NM the force unit it becomes (kN).
        /// </summary>
        [UnitSign("Nm")]
        MomodValue = Newtonmeter,
        [UnitSign("kN")]
        NM = KiloNewton,
        // The thrust unit the tripping torque view of CDT2 (017) names for linear actuators,
        // shown as kN.
        [UnitSign("kN")]
        DeciNewton = KiloNewton
        #endregion
    }
}
