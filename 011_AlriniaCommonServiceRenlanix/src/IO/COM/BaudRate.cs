namespace Alrinia.Common.Service.Renlanix.IO.COM
{
    /// <summary>
    /// Serial baud rates; each value is the rate in bit/s.
    /// </summary>
    public enum BaudRate
    {
        BaudRate9600 = 9600,
        BaudRate19200 = 19200,
        BaudRate38400 = 38400,
        BaudRate57600 = 57600,
        BaudRate115200 = 115200,

        Baud_9600 = BaudRate9600,
        Baud_19200 = BaudRate19200,
        Baud_38400 = BaudRate38400,
        Baud_57600 = BaudRate57600,
        Baud_115200 = BaudRate115200,
    }
}
