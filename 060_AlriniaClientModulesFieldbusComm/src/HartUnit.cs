using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    /// <summary>
    /// Text of the HART engineering units codes (HCF common table "Engineering Unit Codes").
    /// GetText gives null for a code the table does not hold.
    /// </summary>
    public static class HartUnit
    {
        private static readonly Dictionary<byte, string> Texts = new Dictionary<byte, string>
        {
            // pressure
            { 1, "inH2O (68°F)" }, { 2, "inHg (0°C)" }, { 3, "ftH2O (68°F)" }, { 4, "mmH2O (68°F)" },
            { 5, "mmHg (0°C)" }, { 6, "psi" }, { 7, "bar" }, { 8, "mbar" }, { 9, "g/cm²" },
            { 10, "kg/cm²" }, { 11, "Pa" }, { 12, "kPa" }, { 13, "torr" }, { 14, "atm" },
            { 145, "inH2O (60°F)" }, { 237, "MPa" }, { 238, "inH2O (4°C)" }, { 239, "mmH2O (4°C)" },
            // volumetric flow
            { 15, "ft³/min" }, { 16, "gal/min" }, { 17, "l/min" }, { 18, "ImpGal/min" }, { 19, "m³/h" },
            { 22, "gal/s" }, { 23, "Mgal/d" }, { 24, "l/s" }, { 25, "Ml/d" }, { 26, "ft³/s" },
            { 27, "ft³/d" }, { 28, "m³/s" }, { 29, "m³/d" }, { 30, "ImpGal/h" }, { 31, "ImpGal/d" },
            { 121, "Nm³/h" }, { 122, "Nl/h" }, { 123, "SCFM" }, { 130, "ft³/h" }, { 131, "m³/min" },
            { 132, "bbl/s" }, { 133, "bbl/min" }, { 134, "bbl/h" }, { 135, "bbl/d" }, { 136, "gal/h" },
            { 137, "ImpGal/s" }, { 138, "l/h" },
            // velocity
            { 20, "ft/s" }, { 21, "m/s" }, { 114, "in/s" }, { 115, "in/min" }, { 116, "ft/min" }, { 120, "m/h" },
            // temperature
            { 32, "°C" }, { 33, "°F" }, { 34, "°R" }, { 35, "K" },
            // electrical
            { 36, "mV" }, { 37, "Ohm" }, { 38, "Hz" }, { 39, "mA" }, { 58, "V" }, { 153, "pF" }, { 163, "kOhm" },
            // volume
            { 40, "gal" }, { 41, "l" }, { 42, "ImpGal" }, { 43, "m³" }, { 46, "bbl" }, { 110, "bushel" },
            { 111, "yd³" }, { 112, "ft³" }, { 113, "in³" }, { 124, "bbl liq" }, { 166, "Nm³" }, { 167, "Nl" },
            { 168, "SCF" },
            // length
            { 44, "ft" }, { 45, "m" }, { 47, "in" }, { 48, "cm" }, { 49, "mm" }, { 151, "ft in16" },
            // time
            { 50, "min" }, { 51, "s" }, { 52, "h" }, { 53, "d" },
            // viscosity, conductance
            { 54, "cSt" }, { 55, "cP" }, { 56, "µMho" }, { 66, "mS/cm" }, { 67, "µS/cm" },
            // analytical
            { 57, "%" }, { 59, "pH" }, { 139, "ppm" }, { 148, "% Cons" }, { 149, "Vol%" },
            { 150, "% steam qual" }, { 154, "ml/l" }, { 155, "µl/l" }, { 160, "% Plato" }, { 161, "% LEL" },
            { 169, "ppb" },
            // mass
            { 60, "g" }, { 61, "kg" }, { 62, "t" }, { 63, "lb" }, { 64, "STon" }, { 65, "LTon" }, { 125, "oz" },
            // force, torque
            { 68, "N" }, { 69, "Nm" }, { 126, "ft lbf" },
            // mass flow
            { 70, "g/s" }, { 71, "g/min" }, { 72, "g/h" }, { 73, "kg/s" }, { 74, "kg/min" }, { 75, "kg/h" },
            { 76, "kg/d" }, { 77, "t/min" }, { 78, "t/h" }, { 79, "t/d" }, { 80, "lb/s" }, { 81, "lb/min" },
            { 82, "lb/h" }, { 83, "lb/d" }, { 84, "STon/min" }, { 85, "STon/h" }, { 86, "STon/d" },
            { 87, "LTon/h" }, { 88, "LTon/d" },
            // density
            { 90, "SGU" }, { 91, "g/cm³" }, { 92, "kg/m³" }, { 93, "lb/gal" }, { 94, "lb/ft³" }, { 95, "g/ml" },
            { 96, "kg/l" }, { 97, "g/l" }, { 98, "lb/in³" }, { 99, "STon/yd³" }, { 100, "°Twad" },
            { 101, "°Brix" }, { 102, "°Baumé heavy" }, { 103, "°Baumé light" }, { 104, "°API" },
            { 105, "% sol/wt" }, { 106, "% sol/vol" }, { 107, "°Balling" }, { 108, "proof/vol" },
            { 109, "proof/mass" }, { 146, "µg/l" }, { 147, "µg/m³" },
            // angular
            { 117, "°/s" }, { 118, "rev/s" }, { 119, "rpm" }, { 143, "°" }, { 144, "rad" },
            // energy, power
            { 89, "deltatherm" }, { 127, "kW" }, { 128, "kWh" }, { 129, "hp" }, { 140, "Mcal/h" },
            { 141, "MJ/h" }, { 142, "BTU/h" }, { 162, "Mcal" }, { 164, "MJ" }, { 165, "BTU" },
            // specific volume
            { 152, "ft³/lb" },
            // special codes
            { 250, "not used" }, { 251, "none" }, { 252, "unknown" }, { 253, "special" },
        };

        public static string GetText(byte code)
        {
            return Texts.TryGetValue(code, out var text) ? text : null;
        }
    }
}
