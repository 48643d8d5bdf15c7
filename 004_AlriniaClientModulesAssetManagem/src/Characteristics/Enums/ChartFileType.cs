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
        FrequencyAcceleration,

        // Chart kinds the chart viewer of CDT2 (017) tells apart whose file codes are not known
        // here: they take codes at the top of the range that no chart file header holds, until the
        // real codes are filled in.
        Output = 65530,
        Current = 65531,
        Template_Torque_OpenClose = 65532,
        Template_Torque_OpenCloseHysterese = 65533,
        Fax_Torque_OpenClose = 65534,
        Fax_Torque_OpenCloseHysterese = 65535
    }
}
