/*
 * Units of measure, each with a German description and a UnitSign symbol for display. Both
 * attributes sit on every member and are read by reflection. For example,
 * EnumHelper<UnitType>.GetAttribute(value, typeof(UnitSign)) returns the sign attribute, or null
 * for a member that lacks it.
 */
using Alrinia.Common.DataDefinition.Base.Attributes;
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    public enum UnitType
    {
        /// <summary>
        /// Invalid's sign is a single space rather than an empty string, so appending it to a value
        /// still adds a blank.
        /// </summary>
        [Description("Invalid"), UnitSign(" ")]
        Invalid = 0,
        [Description("Prozent"), UnitSign("%")]
        Percent = 1,
        [Description("Sekunde"), UnitSign("s")]
        Second = 2,
        [Description("Milliampere"), UnitSign("mA")]
        Milliampere = 3,
        [Description("Ampere"), UnitSign("A")]
        Ampere = 4,
        [Description("Millivolt"), UnitSign("mV")]
        Millivolt = 5,
        [Description("Volt"), UnitSign("V")]
        Volt = 6,
        [Description("Newtonmeter"), UnitSign("Nm")]
        Newtonmeter = 7,
        [Description("Foot-pound"), UnitSign("ft-lb")]
        Footpound = 8,
        /// <summary>
        /// Signs such as °C, ‰ and ° are non-ASCII, so this file must stay saved in an encoding the
        /// compiler reads correctly.
        /// </summary>
        [Description("Grad Celsius"), UnitSign("°C")]
        Celsius = 9,
        [Description("Grad Fahrenheit"), UnitSign("°F")]
        Fahrenheit = 10,
        [Description("Promille"), UnitSign("‰")]
        Promille = 11,
        [Description("Minute"), UnitSign("min")]
        Minute = 12,
        [Description("Millisekunde"), UnitSign("ms")]
        Millisecond = 13,
        [Description("Stunde"), UnitSign("h")]
        Hour = 14,
        [Description("Druck in Bar"), UnitSign("bar")]
        Bar = 15,
        [Description("Winkelgrad"), UnitSign("°")]
        Degree = 16,
        [Description("Umdrehungen pro Minute"), UnitSign("rpm")]
        RoundsPerMinute = 17,
        [Description("Tag"), UnitSign("d")]
        Day = 18,
        /// <summary>
        /// The sign g here denotes multiples of gravitational acceleration, as the description
        /// states.
        /// </summary>
        [Description("Vielfache der Erdbeschleunigung"), UnitSign("g")]
        Grams = 19,
        [Description("Kilobyte"), UnitSign("kB")]
        Kilobyte = 20,
        [Description("Hertz"), UnitSign("Hz")]
        Hertz = 21,
        [Description("Ohm"), UnitSign("Ohm")]
        Ohm = 22,
        [Description("Watt"), UnitSign("W")]
        Watt = 23,
        [Description("Millimeter"), UnitSign("mm")]
        Millimeter = 24,
        [Description("Kilonewton"), UnitSign("kN")]
        Kilonewton = 25,
        [Description("Millimeter pro Minute"), UnitSign("mm/min")]
        MillimetersPerMinute = 26,
        [Description("Stellzeit in Sekunden pro Schwenkwinkel"), UnitSign("s/90°")]
        OperatingTimePerSwingAngle = 27,
        [Description("Umdrehungen pro Hub"), UnitSign("U/Hub")]
        RevolutionsPerStroke = 28,
        /// <summary>
        /// The sign begins with a colon, so a value of 50 followed by a space and this sign shows
        /// as "50 : 1".
        /// </summary>
        [Description("Untersetzung"), UnitSign(": 1")]
        Reduction = 29,
        [Description("Stunden:Minuten"), UnitSign("hh:mm")]
        HoursMinutes = 30,
        [Description("Dezibel"), UnitSign("dB")]
        Decibel = 31,
        [Description("Dezibel Milliwatt"), UnitSign("dBm")]
        DecibelMilliwatt = 32,
        [Description("Milliwatt"), UnitSign("mW")]
        Milliwatt = 33
    }
}
