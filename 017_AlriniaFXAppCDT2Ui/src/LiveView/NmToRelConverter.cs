namespace Alrinia.FX.App.CDT2.Ui.LiveView
{
    /// <summary>
    /// Turns a torque in Nm into percent of the nominal torque of one direction, the scale the
    /// warning values and the chart's torque axis use. Example: 50 Nm at a nominal 200 Nm gives 25.
    /// </summary>
    public class NmToRelConverter
    {
        public int NominalTorque { get; set; }

        /// <summary>
        /// Without a nominal torque (0) no relative value exists and 0 is returned.
        /// </summary>
        public double Convert(int torqueNm)
        {
            if (NominalTorque == 0)
            {
                return 0;
            }

            return torqueNm * 100.0 / NominalTorque;
        }
    }
}
