namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position
{
    /// <summary>
    /// How an end position is switched off. Unknown comes first so that default(T) means unknown;
    /// NotDef is a device value without a defined meaning.
    /// </summary>
    public enum EndPositionType
    {
        Unknown,
        NotDef,
        Limit,
        Torque,
        Factory,
        NotFactory
    }
}
