using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.Attributes;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// Scaling faktor of a value
    /// </summary>
    public enum ScalFactor
    {
        /// <summary>
        /// Values are not exponents: 0, 1, 3 and 5 map to 10^0 to 10^-3, and Invalid is 9999, so
        /// keep the numbers as they are.
        /// </summary>
        [ScalFactorValue(ScalFactorValue.InvalidString)]
        Invalid = 9999, //Invalid SF value
        [ScalFactorValue("1")]
        One = 0, //x*10^0
        [ScalFactorValue("0.1")]
        Tenth = 1, //x*10^-1
        [ScalFactorValue("0.01")]
        Hundredth = 3, //x*10^-2
        [ScalFactorValue("0.001")]
        Thousandth = 5, //x*10^-3
    }
}
