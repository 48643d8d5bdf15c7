namespace Alrinia.FX.App.CDT2.Ui.ActuatorSignalSimulation
{
    public enum BacklightMode
    {
        Default,
        Off,
        White,
        Red,
        WhiteAndRed,
    }
}
