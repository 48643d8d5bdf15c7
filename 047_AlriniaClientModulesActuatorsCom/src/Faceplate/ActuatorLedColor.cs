namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate
{
    /// <summary>
    /// Undefined is the default value, for when no color is known.
    /// </summary>
    public enum ActuatorLedColor
    {
        Undefined,
        Red,
        Yellow,
        Green,
        YellowGreen,
        Blue,
        Cyan,
        Magenta,
        Violet,
        Orange,
        White,
        DarkRed,
        // Colours of the Renlanix LED converters; None and Black both show an LED that is off.
        None,
        Black,
        Turquoise,
        LightBlue,
        Gray,
        // Names the device views use: Lila (purple), Flashing (drawn orange), Off (an LED that is off).
        Lila,
        Flashing,
        Off = None
    }
}
