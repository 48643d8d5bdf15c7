namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums
{
    /// <summary>
    /// Travel direction a torque-position file was recorded in.
    /// </summary>
    public enum TorquePositionMovingType
    {
        FromCloseToOpen,
        FromOpenToClose
    }
}
