/*
 * Lists the display formats a device description entry can take, from single bits to scaled
 * values, sliders and torque; only Undefined, Bits8 and Bits16 carry Description texts.
 */
using System.ComponentModel;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public enum DisplayType
    {
        /// <summary>
        /// Undefined is the first member, so it is 0 and is the value of a default DisplayType.
        /// </summary>
        [Description("Undefinierter DisplayType")]
        Undefined,
        MPV_Bits2,
        [Description("Standard DisplayType: 8 einzelne Bits (bool)")]
        Bits8,
        Value0To100WithSliderDigits0_Bits8,
        MPV_Bits8,
        MPV_Bits8Full,
        [Description("Standard DisplayType: 16 einzelne Bits (bool)")]
        Bits16,
        Value0To1000Digits1,
        Value0To1000Digits1WithSlider,
        Value0To100WithSliderDigits0_Bits16,
        Bits16_Value0To100AndBits8,
        TorqueWithSlider,
        U16Constant0,
        MPV_Bits16,
        MPV_Bits16Full,
        ValueDigits0
    }
}
