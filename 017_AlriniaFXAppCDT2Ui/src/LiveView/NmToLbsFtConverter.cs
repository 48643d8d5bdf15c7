using System;

namespace Alrinia.FX.App.CDT2.Ui.LiveView
{
    /// <summary>
    /// Turns a torque in Nm into lbf·ft (1 Nm is about 0.7376 lbf·ft), rounded to two decimals for
    /// display. Example: 100 Nm gives 73.76.
    /// </summary>
    public class NmToLbsFtConverter
    {
        private const double NmToLbsFtFactor = 0.7375621;

        public double Convert(int torqueNm)
        {
            return Math.Round(torqueNm * NmToLbsFtFactor, 2);
        }
    }
}
