/*
 * Abstract set of parameter identifier strings for five indicator LEDs and their five colour
 * parameters, plus one list of each. Subclasses fill the two lists in their constructors, so a
 * given index in the LED list and in the colour list refers to the same slot.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation.LedParameter
{
    public abstract class LedParameters
    {
        public abstract string PrmIndicatorLedColor1 { get; }
        public abstract string PrmIndicatorLedColor2 { get; }
        public abstract string PrmIndicatorLedColor3 { get; }
        public abstract string PrmIndicatorLedColor4 { get; }
        public abstract string PrmIndicatorLedColor5 { get; }
        public abstract string PrmIndicatorLed1 { get; }
        public abstract string PrmIndicatorLed2 { get; }
        public abstract string PrmIndicatorLed3 { get; }
        public abstract string PrmIndicatorLed4 { get; }
        public abstract string PrmIndicatorLed5 { get; }
        /// <summary>
        /// LedParametersP173Default, LedParametersP173DortaNix and LedParametersP56 each fill both
        /// lists with five entries in slot 1 to 5 order.
        /// </summary>
        public abstract List<string> PrmIndicatorLedList { get; }
        public abstract List<string> PrmIndicatorLedColorList { get; }
    }
}
