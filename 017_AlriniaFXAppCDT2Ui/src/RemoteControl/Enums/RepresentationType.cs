namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the representation of device-specific data.
    /// </summary>
    public enum RepresentationType
    {
        /// <summary>
        /// The values are explicit so that the number of each representation stays fixed.
        /// </summary>
        Undefined = 0,

        Ac2 = 1,

        Tigron = 2,

        Profox = 3,

        SgxMec3 = 4
    }
}
