namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Ok is 0, so a default-initialized Status reads as Ok.
    /// </summary>
    public enum Status
    {
        Ok = 0,
        Error = 1
    }
}
