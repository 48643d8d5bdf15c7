/*
 * States of a device's cyclic exchange, switched through ChangeCyclicState.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public enum CyclicState
    {
        Off,
        Stop,
        Clear,
        Operate,
        AcyclicOnly,
        Undefined
    }
}
