namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// Kind of a characteristic (chart) file. The numbers up to TorqueTime are the file type
    /// numbers written in the file header; the kinds after it are told apart by the header tag.
    /// </summary>
    public enum ChartFileType : ushort
    {
        Undefined = 0,
        TorquePositionOpen = 1,
        TorquePositionClose = 2,
        RuntimePosition = 3,
        RuntimeTemperature = 4,
        TemperatureTime = 5,
        TorqueTime = 6,
        HumidityTime,
        PositionTime,
        RuntimeTorque,
        PressureTime,
        TurnsTorque,
        FrequencyAcceleration
    }
}
