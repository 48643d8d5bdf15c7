using System;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    /// <summary>
    /// The functions a busy display calls for its explanation texts, one for the sensor and one for
    /// the bus; either may be null.
    /// </summary>
    public class FunctionGetExplanationTexts
    {
        public Func<IEnumerable<string>> FunctGetExplanationTextsSensor { get; set; }

        public Func<IEnumerable<string>> FunctGetExplanationTextsBus { get; set; }
    }
}
