namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api.RPC
{
    /// <summary>PNIO RPC operation numbers (interface IPNIO).</summary>
    public enum Operations : ushort
    {
        Connect = 0,
        Release = 1,
        Read = 2,
        Write = 3,
        Control = 4,
        ReadImplicit = 5,
    }
}
