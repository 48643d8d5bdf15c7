namespace Alrinia.FX.App.Common.CS2.Core.Modbus.COM
{
    /// <summary>
    /// Names under which the serial Modbus interface files its settings.
    /// </summary>
    public static class ApplicationConstants
    {
        public static class Settings
        {
            public const string BaudrateSetting = "Baudrate";
            public const string ParitySetting = "Parity";
            public const string StopBitSetting = "StopBits";
        }
    }
}
