namespace Alrinia.Common.Service.Renlanix.IO
{
    /// <summary>
    /// PROFIBUS baud rate of the master; the value is the rate in bit/s, as the adapter settings
    /// list it, so a saved list value casts straight to the member.
    /// </summary>
    public enum ProfibusBaudrate
    {
        Baud93750 = 93750,
        Baud187500 = 187500,
        Baud500000 = 500000,
        Baud750000 = 750000,
        Baud1500000 = 1500000
    }
}
