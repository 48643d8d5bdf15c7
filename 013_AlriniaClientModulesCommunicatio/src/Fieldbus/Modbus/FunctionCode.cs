namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Modbus
{
    /// <summary>
    /// Modbus function codes used by the fieldbus managers.
    /// </summary>
    public enum FunctionCode : byte
    {
        ReadHoldingRegisters = 0x03,
        WriteMultipleRegisters = 0x10
    }
}
