using System;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder
{
    /// <summary>
    /// Stored check box states of the encoder maintenance window and the last calibration file.
    /// </summary>
    [Serializable]
    public class MaintenanceEncoderSettings
    {
        public bool ChkTorqueCalibration { get; set; }
        public bool ChkFromEncoder { get; set; }
        public bool ChkToEncoder { get; set; }
        public bool ChkToControlUnit { get; set; }
        public bool ChkTorqueZeroCalibration { get; set; }
        public bool ChkPositionCalibration { get; set; }
        public bool ChkCurrentPosition { get; set; }
        public bool ChkFinalPositionClose { get; set; }
        public bool ChkFinalPositionOpen { get; set; }
        public string LastFileName { get; set; } = string.Empty;
    }
}
