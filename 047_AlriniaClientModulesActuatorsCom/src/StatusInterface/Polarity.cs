namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface
{
    /// <summary>
    /// Logic of a digital port: plain positive signal, normally closed or normally open contact,
    /// or none when the port's logic is not known.
    /// </summary>
    public enum Polarity
    {
        None,
        Positive,
        NormallyClosed,
        NormallyOpen
    }
}
