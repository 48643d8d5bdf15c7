/*
 * Parameter identifiers for P56 devices, where slot order runs opposite to the numbers in the
 * parameter names. Slot 1 reads IndicatorLed5 (569) and IndicatorLedColor5 (4140), and so on down
 * to slot 5, which reads IndicatorLed1 (160) and IndicatorLedColor1 (4136).
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedParameter
{
    public sealed class LedParametersP56 : LedParameters
    {
        public LedParametersP56()
        {
            // No initial capacity is given here, unlike in the P173 classes, but both lists still
            // hold five entries with index 0 as slot 1. That means index 0 holds parameter 569 in
            // one list and 4140 in the other.
            PrmIndicatorLedList = new List<string> { PrmIndicatorLed1, PrmIndicatorLed2, PrmIndicatorLed3, PrmIndicatorLed4, PrmIndicatorLed5 };
            PrmIndicatorLedColorList = new List<string> { PrmIndicatorLedColor1, PrmIndicatorLedColor2, PrmIndicatorLedColor3, PrmIndicatorLedColor4, PrmIndicatorLedColor5 };
        }
        /// <summary>
        /// The colour getters and the LED getters are reversed in step, so each list index pairs an
        /// LED with the colour of the same name suffix. For example, index 2 holds 561 and 4138,
        /// and index 4 holds 160 and 4136.
        /// </summary>
        public override string PrmIndicatorLedColor1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4140_IndicatorLedColor5);
        public override string PrmIndicatorLedColor2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4139_IndicatorLedColor4);
        public override string PrmIndicatorLedColor3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4138_IndicatorLedColor3);
        public override string PrmIndicatorLedColor4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4137_IndicatorLedColor2);
        public override string PrmIndicatorLedColor5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4136_IndicatorLedColor1);
        public override string PrmIndicatorLed1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_569_IndicatorLed5);
        public override string PrmIndicatorLed2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_565_IndicatorLed4);
        public override string PrmIndicatorLed3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_561_IndicatorLed3);
        public override string PrmIndicatorLed4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_557_IndicatorLed2);
        public override string PrmIndicatorLed5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_160_IndicatorLed1);
        public override List<string> PrmIndicatorLedList { get; }
        public override List<string> PrmIndicatorLedColorList { get; }
    }
}
