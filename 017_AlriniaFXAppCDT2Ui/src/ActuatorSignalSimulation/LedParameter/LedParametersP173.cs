/*
 * Supplies the parameter identifiers for P173 devices. The abstract base maps LED slots 1 to 5 to
 * parameters 160, 557, 561, 565 and 569 through DataObjectHelper.GetIdentifier, and the two sealed
 * subclasses differ only in which colour parameters they read. Each subclass constructor copies
 * the ten identifiers into two five-entry lists in slot order. Because the getters are
 * expression-bodied, every later read of a single property calls GetIdentifier again, while the
 * lists keep the strings captured at construction.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedParameter
{
    public abstract class LedParametersP173 : LedParameters
    {
        /// <summary>
        /// Calling these virtual getters from subclass constructors is harmless, because none of
        /// them reads instance state.
        /// </summary>
        public override string PrmIndicatorLed1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_160_IndicatorLed1);
        public override string PrmIndicatorLed2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_557_IndicatorLed2);
        public override string PrmIndicatorLed3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_561_IndicatorLed3);
        public override string PrmIndicatorLed4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_565_IndicatorLed4);
        public override string PrmIndicatorLed5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_569_IndicatorLed5);
    }

    public sealed class LedParametersP173Default : LedParametersP173
    {

        public LedParametersP173Default()
        {
            // The 5 sets only the initial capacity; the initializer adds the five entries in
            // order, so index 0 is LED 1.
            PrmIndicatorLedList = new List<string>(5) { PrmIndicatorLed1, PrmIndicatorLed2, PrmIndicatorLed3, PrmIndicatorLed4, PrmIndicatorLed5 };
            PrmIndicatorLedColorList = new List<string>(5) { PrmIndicatorLedColor1, PrmIndicatorLedColor2, PrmIndicatorLedColor3, PrmIndicatorLedColor4, PrmIndicatorLedColor5 };
        }

        /// <summary>
        /// Colours 1, 2 and 4 read _RGB parameters 5393, 5392 and 5390, while colours 3 and 5 read
        /// 4138 and 4136. Slots 0, 1 and 3 of P173DefaultConfigurableLedLookupTable, the same
        /// positions, hold the seven-colour RGB list.
        /// </summary>
        public override string PrmIndicatorLedColor1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5393_IndicatorLedColor1_RGB);
        public override string PrmIndicatorLedColor2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5392_IndicatorLedColor2_RGB);
        public override string PrmIndicatorLedColor3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4138_IndicatorLedColor3);
        public override string PrmIndicatorLedColor4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5390_IndicatorLedColor4_RGB);
        public override string PrmIndicatorLedColor5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_4136_IndicatorLedColor1);
        public override List<string> PrmIndicatorLedList { get; }
        /// <summary>
        /// Getter-only overrides, assigned once in the constructor above.
        /// </summary>
        public override List<string> PrmIndicatorLedColorList { get; }
    }

    /// <summary>
    /// Light 1's colour uses the default parameter; lights 2 to 5 read their colour from the
    /// Brivatia parameters instead.
    /// </summary>
    public sealed class LedParametersP173DortaNix : LedParametersP173
    {
        public LedParametersP173DortaNix()
        {
            // Built the same way as in LedParametersP173Default; only the colour getters it reads
            // differ.
            PrmIndicatorLedList = new List<string>(5) { PrmIndicatorLed1, PrmIndicatorLed2, PrmIndicatorLed3, PrmIndicatorLed4, PrmIndicatorLed5 };
            PrmIndicatorLedColorList = new List<string>(5) { PrmIndicatorLedColor1, PrmIndicatorLedColor2, PrmIndicatorLedColor3, PrmIndicatorLedColor4, PrmIndicatorLedColor5 };
        }

        public override string PrmIndicatorLedColor1 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5393_IndicatorLedColor1_RGB);
        /// <summary>
        /// Colours 2 to 5 read parameters 5795 to 5798 in order.
        /// </summary>
        public override string PrmIndicatorLedColor2 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5795_IndicatorLedColor2_RYB);
        public override string PrmIndicatorLedColor3 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5796_IndicatorLedColor3_DuoLed);
        public override string PrmIndicatorLedColor4 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5797_IndicatorLedColor4_RYB);
        public override string PrmIndicatorLedColor5 => DataObjectHelper.GetIdentifier(ParameterId.PRM_5798_IndicatorLedColor5_DuoLed);
        public override List<string> PrmIndicatorLedList { get; }
        public override List<string> PrmIndicatorLedColorList { get; }
    }
}
