namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Faceplate.Torque
{
    /// <summary>
    /// Unit of the torque shown on a Renlanix faceplate. The numbers are the raw list values of the
    /// torque unit parameter (0, 1, 2); Undefined stands for any other value.
    /// </summary>
    public enum TorqueUnit
    {
        KiloGramMeter = 0,
        UstInchPound = 1,
        NewtonMeter = 2,
        Undefined = -1
    }
}
