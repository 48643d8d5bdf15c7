using System;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.MaintenanceEncoder
{
    /// <summary>
    /// Calibration data of an encoder as saved to and loaded from a file (XML). Data blocks are hex
    /// strings; Hash is computed over the object with Hash cleared.
    /// </summary>
    [Serializable]
    public class EncoderCalibrationData
    {
        public int FileVersion { get; set; } = 1;
        public string EncoderSerialnumber { get; set; } = string.Empty;
        public string EncoderNVData { get; set; } = string.Empty;
        public string EncoderDataArray { get; set; } = string.Empty;
        public string EncoderCurrPotiData { get; set; } = string.Empty;
        public bool TorqueMeasIsEncoder { get; set; }
        public bool PositionMeasIsEncoder { get; set; }
        public string SlopeCW { get; set; } = string.Empty;
        public string SlopeCCW { get; set; } = string.Empty;
        public string OffsetCW { get; set; } = string.Empty;
        public string OffsetCCW { get; set; } = string.Empty;
        public string Hash { get; set; } = string.Empty;
    }
}
