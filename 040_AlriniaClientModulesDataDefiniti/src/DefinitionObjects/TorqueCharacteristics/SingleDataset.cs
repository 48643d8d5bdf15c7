/*
 * One speed step's trip torques and PID gains; the factory replaces both default arrays.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TorqueCharacteristics
{
    public class SingleDataset
    {
        public uint[] TripTrqs { get; set; } = new uint[10];

        public uint[] Pids { get; set; } = new uint[3];
    }
}
