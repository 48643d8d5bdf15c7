namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// Modbus register kind; the value is the Modbus read function code.
    /// </summary>
    public enum ModbusRegisterType
    {
        ReadHoldingRegister = 3,
        ReadInputRegister = 4,
        HoldingRegister = ReadHoldingRegister,
    }
}
