namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.FileServices.Characteristics
{
    /// <summary>
    /// A characteristic (snapshot data) file read from the device.
    /// </summary>
    public class CharacteristicFile : BinaryDeviceFile
    {
    }
}
